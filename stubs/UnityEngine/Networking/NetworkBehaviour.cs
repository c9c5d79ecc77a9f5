// Stand-in for UNet's NetworkBehaviour and its [SyncVar]/[Command]/[ClientRpc] attributes (host only, in one process).
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
	/// <summary>
	/// A script on a networked object. Its state comes from the object's NetworkIdentity. The SyncVar helpers are the
	/// ones the weaver's setters call: the setter runs the hook under syncVarHookGuard, then SetSyncVar stores the value.
	/// </summary>
	[RequireComponent(typeof(NetworkIdentity))]
	public class NetworkBehaviour : MonoBehaviour
	{
		[NonSerialized] uint m_SyncVarDirtyBits;
		[NonSerialized] bool m_SyncVarGuard;

		NetworkIdentity Identity { get { return gameObject == null ? null : gameObject.GetComponent<NetworkIdentity>(); } }

		/// <summary>Spawned on the server and the server still running.</summary>
		public bool isServer { get { NetworkIdentity id = Identity; return id != null && id.m_IsServer && NetworkServer.active; } }
		public bool isClient { get { NetworkIdentity id = Identity; return id != null && id.m_IsClient; } }
		public bool isLocalPlayer { get { NetworkIdentity id = Identity; return id != null && id.m_IsLocalPlayer; } }
		public bool hasAuthority { get { NetworkIdentity id = Identity; return id != null && id.hasAuthority; } }
		public NetworkInstanceId netId { get { NetworkIdentity id = Identity; return id == null ? new NetworkInstanceId(0) : id.netId; } }

		protected uint syncVarDirtyBits { get { return m_SyncVarDirtyBits; } }
		protected bool syncVarHookGuard { get { return m_SyncVarGuard; } set { m_SyncVarGuard = value; } }

		/// <summary>Stores the value and marks its bit dirty when it differs from the field.</summary>
		protected void SetSyncVar<T>(T value, ref T fieldValue, uint dirtyBit)
		{
			if (EqualityComparer<T>.Default.Equals(value, fieldValue)) return;
			m_SyncVarDirtyBits |= dirtyBit;
			fieldValue = value;
		}

		public virtual void OnStartServer() { }
		public virtual void OnStartClient() { }
		public virtual void OnStartAuthority() { }
		public virtual void OnNetworkDestroy() { }

		/// <summary>No remote peer: a host never serializes its objects, so nothing calls these two.</summary>
		public virtual bool OnSerialize(NetworkWriter writer, bool initialState) { return false; }
		public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SyncVarAttribute : Attribute
	{
		public string hook;
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CommandAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ClientRpcAttribute : Attribute { }
}
