// Stand-in for UNet's NetworkManager: starts and stops a host (server and local client) in this process, or the client of a joined match, with the in-process matchmaker.
using System;
using UnityEngine.Networking.Match;

namespace UnityEngine.Networking
{
	/// <summary>
	/// Base of the game's network manager. StartHost starts the server with the local client connected and asks for
	/// its player (OnServerAddPlayer), all at once. StopHost stops the server at once, drops the hosted match and
	/// destroys the spawned objects at the end of the frame. A joined match's client stays connected until it stops or
	/// its host's match ends.
	/// </summary>
	public class NetworkManager : MonoBehaviour
	{
		[NonSerialized] public NetworkMatch matchMaker;
		[NonSerialized] MatchInfo matchInfo;
		[NonSerialized] NetworkConnection client;

		public void StartHost()
		{
			if (NetworkServer.active)
			{
				Debug.LogError("StartHost: a server is already running in this process.");
				return;
			}
			OnServerAddPlayer(NetworkServer.StartHost(), 0);
		}

		public void StopHost()
		{
			NetworkServer.Shutdown();
			if (matchInfo != null) NetworkMatch.HostStopped(matchInfo);
			matchInfo = null;
		}

		/// <summary>Leaves the joined match.</summary>
		public void StopClient()
		{
			if (client != null) NetworkMatch.ClientLeft(matchInfo);
			client = null;
			matchInfo = null;
		}

		/// <summary>The connection to the host is lost: a client whose host's match has ended finds it on its next frame.</summary>
		void Update()
		{
			if (client != null && !NetworkMatch.IsOpen(matchInfo)) OnClientDisconnect(client);
		}

		public virtual void OnClientDisconnect(NetworkConnection conn) { StopClient(); }

		public void StartMatchMaker() { matchMaker = gameObject.AddComponent<NetworkMatch>(); }

		/// <summary>The game's manager spawns the player.</summary>
		public virtual void OnServerAddPlayer(NetworkConnection conn, short playerControllerId) { }

		public virtual void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (!success) return;
			this.matchInfo = matchInfo;
			StartHost();
		}

		/// <summary>Starts the client of the joined match.</summary>
		public virtual void OnMatchJoined(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (!success) return;
			this.matchInfo = matchInfo;
			client = new NetworkConnection();
		}
	}
}
