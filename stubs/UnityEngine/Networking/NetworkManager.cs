// Stand-in for UNet's NetworkManager: starts and stops a host (server and local client) in this process, with the in-process matchmaker.
using System;
using System.Collections.Generic;
using UnityEngine.Networking.Match;

namespace UnityEngine.Networking
{
	/// <summary>
	/// Base of the game's network manager. StartHost starts the server, connects the local client and, as the
	/// default OnClientConnect does, asks for its player through OnServerAddPlayer, all at once. StopHost stops the
	/// server at once, drops the hosted match and destroys the spawned objects at the end of the frame.
	/// </summary>
	public class NetworkManager : MonoBehaviour
	{
		public static NetworkManager singleton;
		/// <summary>The manager whose host is running.</summary>
		internal static NetworkManager host;

		public GameObject playerPrefab;
		public bool autoCreatePlayer = true;
		[NonSerialized] public NetworkMatch matchMaker;
		[NonSerialized] public MatchInfo matchInfo;
		[NonSerialized] public List<MatchInfoSnapshot> matches;
		[NonSerialized] public NetworkClient client;
		[NonSerialized] public bool isNetworkActive;

		void Awake() { singleton = this; }

		public virtual NetworkClient StartHost(MatchInfo info)
		{
			matchInfo = info;
			return StartHost();
		}

		public virtual NetworkClient StartHost()
		{
			if (NetworkServer.active)
			{
				Debug.LogError("StartHost: a server is already running in this process.");
				return null;
			}
			OnStartHost();
			NetworkConnection local = NetworkServer.StartHost();
			host = this;
			isNetworkActive = true;
			client = new NetworkClient(local);
			NetworkClient.active = true;
			OnClientConnect(local);
			return client;
		}

		public void StopHost()
		{
			OnStopHost();
			NetworkServer.Shutdown();
			NetworkClient.active = false;
			if (matchInfo != null) NetworkMatch.HostStopped(matchInfo);
			matchInfo = null;
			client = null;
			host = null;
			isNetworkActive = false;
		}

		public void StartMatchMaker() { matchMaker = gameObject.AddComponent<NetworkMatch>(); }

		public virtual void OnStartHost() { }
		public virtual void OnStopHost() { }

		public virtual void OnClientConnect(NetworkConnection conn)
		{
			ClientScene.Ready(conn);
			if (autoCreatePlayer) ClientScene.AddPlayer(conn, 0);
		}

		public virtual void OnServerAddPlayer(NetworkConnection conn, short playerControllerId)
		{
			if (playerPrefab == null)
			{
				Debug.LogError("The PlayerPrefab is empty on the NetworkManager. Please setup a PlayerPrefab object.");
				return;
			}
			NetworkServer.AddPlayerForConnection(conn, Instantiate(playerPrefab), playerControllerId);
		}

		/// <summary>The host has no remote peer in this process: no connection drops, so nothing calls these two.</summary>
		public virtual void OnServerDisconnect(NetworkConnection conn) { }
		public virtual void OnClientDisconnect(NetworkConnection conn) { }

		public virtual void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (success) StartHost(matchInfo);
		}

		public virtual void OnMatchList(bool success, string extendedInfo, List<MatchInfoSnapshot> matchList)
		{
			matches = matchList;
		}
	}
}
