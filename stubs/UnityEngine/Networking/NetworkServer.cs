// Stand-in for UNet's NetworkServer and ClientScene: a host (server and its local client) in this process.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UnityEngine.Networking
{
	/// <summary>
	/// The server side of the host. Spawning runs OnStartServer and then, as the host's own client, OnStartClient at
	/// once. The first connection is the local client's; another device's client (a test's) may connect after it.
	/// </summary>
	public static class NetworkServer
	{
		static bool s_Active, s_LocalClientActive;
		static uint s_NextNetId = 1;
		static readonly Dictionary<NetworkInstanceId, NetworkIdentity> s_Objects = new Dictionary<NetworkInstanceId, NetworkIdentity>();
		static readonly List<NetworkConnection> s_Connections = new List<NetworkConnection>();

		public static bool active { get { return s_Active; } }
		public static bool localClientActive { get { return s_LocalClientActive; } }
		public static Dictionary<NetworkInstanceId, NetworkIdentity> objects { get { return s_Objects; } }
		public static ReadOnlyCollection<NetworkConnection> connections { get { return s_Connections.AsReadOnly(); } }

		/// <summary>Starts the server with the host's local client connected; returns that client's connection.</summary>
		internal static NetworkConnection StartHost()
		{
			s_Active = true;
			s_LocalClientActive = true;
			var local = new NetworkConnection();
			s_Connections.Clear();
			s_Connections.Add(local);
			ClientScene.objects.Clear();
			return local;
		}

		/// <summary>Another device's client connects to the host.</summary>
		internal static NetworkConnection Connect()
		{
			var conn = new NetworkConnection();
			s_Connections.Add(conn);
			return conn;
		}

		/// <summary>
		/// Stops at once (isServer turns false now) and destroys every spawned object at the end of the frame, the
		/// deepest first so that a buff goes before the card it hangs under.
		/// </summary>
		internal static void Shutdown()
		{
			s_Active = false;
			s_LocalClientActive = false;
			s_Connections.Clear();
			foreach (NetworkIdentity id in s_Objects.Values.Where(i => i != null).OrderByDescending(i => Depth(i.transform)).ToArray())
				Object.Destroy(id.gameObject);
		}

		static int Depth(Transform t) { int d = 0; for (; t.parent != null; t = t.parent) d++; return d; }

		public static void Spawn(GameObject obj)
		{
			if (!s_Active)
			{
				Debug.LogError("SpawnObject for " + obj + ", NetworkServer is not active. Cannot spawn objects without an active server.");
				return;
			}
			NetworkIdentity id = obj.GetComponent<NetworkIdentity>();
			if (id == null)
			{
				Debug.LogError("SpawnObject " + obj + " has no NetworkIdentity. Please add a NetworkIdentity to " + obj);
				return;
			}
			if (id.m_Spawned) return;
			id.m_NetId = new NetworkInstanceId(s_NextNetId++);
			id.m_Spawned = true;
			id.m_IsServer = true;
			s_Objects[id.netId] = id;
			ClientScene.objects[id.netId] = id;
			foreach (NetworkBehaviour nb in obj.GetComponents<NetworkBehaviour>()) nb.OnStartServer();
			id.m_IsClient = true;
			foreach (NetworkBehaviour nb in obj.GetComponents<NetworkBehaviour>()) nb.OnStartClient();
		}

		/// <summary>Spawns the object for the connection's client; only the host's own gets authority here.</summary>
		public static bool SpawnWithClientAuthority(GameObject obj, NetworkConnection conn)
		{
			if (conn == null || !s_Connections.Contains(conn))
			{
				Debug.LogError("SpawnWithClientAuthority NetworkConnection is not valid for " + obj);
				return false;
			}
			Spawn(obj);
			NetworkIdentity id = obj.GetComponent<NetworkIdentity>();
			if (id == null || !id.m_Spawned) return false;
			id.m_ConnectionToClient = conn;
			if (conn != s_Connections[0]) return true;
			id.m_HasAuthority = true;
			foreach (NetworkBehaviour nb in obj.GetComponents<NetworkBehaviour>()) nb.OnStartAuthority();
			return true;
		}

		/// <summary>Spawns the connection's player object: the host's own is its local player, with authority.</summary>
		public static bool AddPlayerForConnection(NetworkConnection conn, GameObject player, short playerControllerId)
		{
			NetworkIdentity id = player.GetComponent<NetworkIdentity>();
			if (id == null)
			{
				Debug.LogError("AddPlayer: playerGameObject has no NetworkIdentity. Please add a NetworkIdentity to " + player);
				return false;
			}
			id.m_ConnectionToClient = conn;
			Spawn(player);
			if (!id.m_Spawned) return false;
			if (conn != s_Connections[0]) return true;
			id.m_HasAuthority = true;
			id.m_IsLocalPlayer = true;
			foreach (NetworkBehaviour nb in player.GetComponents<NetworkBehaviour>()) nb.OnStartAuthority();
			return true;
		}

		public static GameObject FindLocalObject(NetworkInstanceId netId)
		{
			NetworkIdentity id;
			return s_Objects.TryGetValue(netId, out id) && id != null ? id.gameObject : null;
		}

		/// <summary>Once per spawned object: forget it here, leave its key in ClientScene.objects with no object, tell its scripts.</summary>
		internal static void NetworkDestroyed(NetworkIdentity id)
		{
			if (!id.m_Spawned || id.m_NetworkDestroyed) return;
			id.m_NetworkDestroyed = true;
			s_Objects.Remove(id.netId);
			if (ClientScene.objects.ContainsKey(id.netId)) ClientScene.objects[id.netId] = null;
			// All scripts, also those the engine has already marked destroyed while tearing this object down.
			foreach (Component c in id.gameObject.components.ToArray())
				if (c is NetworkBehaviour nb) nb.OnNetworkDestroy();
		}

		/// <summary>Forgets every object and connection (tests).</summary>
		internal static void Reset()
		{
			s_Active = false;
			s_LocalClientActive = false;
			s_NextNetId = 1;
			s_Objects.Clear();
			s_Connections.Clear();
			ClientScene.objects.Clear();
		}
	}

	/// <summary>The host's local client: every spawned object by id; a destroyed one keeps its key with no object.</summary>
	public static class ClientScene
	{
		static readonly Dictionary<NetworkInstanceId, NetworkIdentity> s_Objects = new Dictionary<NetworkInstanceId, NetworkIdentity>();

		public static Dictionary<NetworkInstanceId, NetworkIdentity> objects { get { return s_Objects; } }

		public static GameObject FindLocalObject(NetworkInstanceId netId)
		{
			NetworkIdentity id;
			return s_Objects.TryGetValue(netId, out id) && id != null ? id.gameObject : null;
		}
	}
}
