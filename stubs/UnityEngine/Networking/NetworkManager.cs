// Stand-in for UNet's NetworkManager: starts and stops a host (server and local client) in this process, with the in-process matchmaker.
using System;
using UnityEngine.Networking.Match;

namespace UnityEngine.Networking
{
	/// <summary>
	/// Base of the game's network manager. StartHost starts the server with the local client connected and asks for
	/// its player (OnServerAddPlayer), all at once. StopHost stops the server at once, drops the hosted match and
	/// destroys the spawned objects at the end of the frame.
	/// </summary>
	public class NetworkManager : MonoBehaviour
	{
		[NonSerialized] public NetworkMatch matchMaker;
		[NonSerialized] MatchInfo matchInfo;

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

		public void StartMatchMaker() { matchMaker = gameObject.AddComponent<NetworkMatch>(); }

		/// <summary>The game's manager spawns the player.</summary>
		public virtual void OnServerAddPlayer(NetworkConnection conn, short playerControllerId) { }

		public virtual void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (!success) return;
			this.matchInfo = matchInfo;
			StartHost();
		}
	}
}
