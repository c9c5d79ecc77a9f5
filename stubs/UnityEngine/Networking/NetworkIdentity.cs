// Stand-in for UNet's NetworkIdentity, NetworkInstanceId and NetworkConnection (host only, in one process).
using System;

namespace UnityEngine.Networking
{
	/// <summary>
	/// The network identity of an object: its id and its role, set when the server spawns it. When its object is
	/// destroyed, its scripts get OnNetworkDestroy once and the id leaves NetworkServer.objects.
	/// </summary>
	public sealed class NetworkIdentity : MonoBehaviour
	{
		[NonSerialized] internal NetworkInstanceId m_NetId;
		[NonSerialized] internal bool m_Spawned, m_NetworkDestroyed, m_IsServer, m_IsClient, m_HasAuthority, m_IsLocalPlayer;
		[NonSerialized] internal NetworkConnection m_ConnectionToClient;

		public NetworkInstanceId netId { get { return m_NetId; } }
		public bool hasAuthority { get { return m_HasAuthority; } }
		public NetworkConnection connectionToClient { get { return m_ConnectionToClient; } }

		void OnDestroy() { NetworkServer.NetworkDestroyed(this); }
	}

	[Serializable]
	public struct NetworkInstanceId
	{
		readonly uint m_Value;

		public NetworkInstanceId(uint value) { m_Value = value; }

		public uint Value { get { return m_Value; } }

		public static bool operator ==(NetworkInstanceId c1, NetworkInstanceId c2) { return c1.m_Value == c2.m_Value; }
		public static bool operator !=(NetworkInstanceId c1, NetworkInstanceId c2) { return c1.m_Value != c2.m_Value; }
		public override bool Equals(object obj) { return obj is NetworkInstanceId other && other.m_Value == m_Value; }
		public override int GetHashCode() { return (int)m_Value; }
		public override string ToString() { return m_Value.ToString(); }
	}

	/// <summary>A link between the server and a client: the host's own local client, or another device's.</summary>
	public class NetworkConnection { }
}
