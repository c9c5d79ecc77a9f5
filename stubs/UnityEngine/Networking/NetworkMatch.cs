// Stand-in for UNet's matchmaker (NetworkMatch, MatchInfo, MatchInfoSnapshot, NetworkID, NodeID): the matches of this process only.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Types
{
	public enum NetworkID : ulong { Invalid = ulong.MaxValue }
	public enum NodeID : ushort { Invalid = 0 }
}

namespace UnityEngine.Networking.Match
{
	/// <summary>What a created or joined match gives its member.</summary>
	public class MatchInfo
	{
		public NetworkID networkId { get; private set; }
		public NodeID nodeId { get; private set; }
		public int domain { get; private set; }

		internal MatchInfo(NetworkID networkId, NodeID nodeId, int domain)
		{
			this.networkId = networkId;
			this.nodeId = nodeId;
			this.domain = domain;
		}
	}

	/// <summary>A listed match.</summary>
	public class MatchInfoSnapshot
	{
		public NetworkID networkId { get; internal set; }
		public NodeID hostNodeId { get; internal set; }
		public string name { get; internal set; }
		public int maxSize { get; internal set; }
		public int currentSize { get; internal set; }
		public bool isPrivate { get; internal set; }

		internal MatchInfoSnapshot Copy() { return (MatchInfoSnapshot)MemberwiseClone(); }
	}

	/// <summary>
	/// The matchmaker of this process: it lists the matches created here (none from other players), creates, joins
	/// and leaves them, and answers on a later frame as the service did.
	/// </summary>
	public class NetworkMatch : MonoBehaviour
	{
		public delegate void BasicResponseDelegate(bool success, string extendedInfo);
		public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);

		class OpenMatch
		{
			public MatchInfoSnapshot info;
			public string password;
			public bool advertise;
			public int domain;
			public ushort nextNode;
			public readonly List<NodeID> nodes = new List<NodeID>();
		}

		static readonly List<OpenMatch> s_Matches = new List<OpenMatch>();
		static ulong s_NextId = 1;

		public Coroutine CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			var m = new OpenMatch { password = matchPassword ?? "", advertise = matchAdvertise, domain = requestDomain, nextNode = 2 };
			m.info = new MatchInfoSnapshot { networkId = (NetworkID)s_NextId++, hostNodeId = (NodeID)1, name = matchName, maxSize = (int)matchSize, isPrivate = m.password != "" };
			m.nodes.Add(m.info.hostNodeId);
			m.info.currentSize = m.nodes.Count;
			s_Matches.Add(m);
			var info = new MatchInfo(m.info.networkId, m.info.hostNodeId, requestDomain);
			PlayerLoop.RunNextFrame(() => callback(true, "", info));
			return null;
		}

		/// <summary>Advertised matches of the domain whose name contains the filter, one page of them.</summary>
		public Coroutine ListMatches(int startPageNumber, int resultPageSize, string matchNameFilter, bool filterOutPrivateMatchesFromResults, int eloScoreTarget, int requestDomain, DataResponseDelegate<List<MatchInfoSnapshot>> callback)
		{
			PlayerLoop.RunNextFrame(() =>
			{
				List<MatchInfoSnapshot> found = s_Matches
					.Where(m => m.advertise && m.domain == requestDomain && (string.IsNullOrEmpty(matchNameFilter) || m.info.name.Contains(matchNameFilter)))
					.Where(m => !(filterOutPrivateMatchesFromResults && m.info.isPrivate))
					.Skip(startPageNumber * resultPageSize).Take(resultPageSize)
					.Select(m => m.info.Copy()).ToList();
				callback(true, "", found);
			});
			return null;
		}

		public Coroutine JoinMatch(NetworkID netId, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			PlayerLoop.RunNextFrame(() =>
			{
				OpenMatch m = Find(netId, requestDomain);
				if (m == null) { callback(false, "Match not found", null); return; }
				if (m.password != (matchPassword ?? "")) { callback(false, "Wrong password", null); return; }
				if (m.nodes.Count >= m.info.maxSize) { callback(false, "Match is full", null); return; }
				var node = (NodeID)m.nextNode++;
				m.nodes.Add(node);
				m.info.currentSize = m.nodes.Count;
				callback(true, "", new MatchInfo(m.info.networkId, node, requestDomain));
			});
			return null;
		}

		/// <summary>Takes the node out of the match; the host leaving ends the match.</summary>
		public Coroutine DropConnection(NetworkID netId, NodeID dropNodeId, int requestDomain, BasicResponseDelegate callback)
		{
			PlayerLoop.RunNextFrame(() =>
			{
				OpenMatch m = Find(netId, requestDomain);
				if (m == null || !m.nodes.Contains(dropNodeId)) { callback(false, "Match or node not found"); return; }
				if (dropNodeId == m.info.hostNodeId) s_Matches.Remove(m);
				m.nodes.Remove(dropNodeId);
				m.info.currentSize = m.nodes.Count;
				callback(true, "");
			});
			return null;
		}

		static OpenMatch Find(NetworkID netId, int domain) { return s_Matches.FirstOrDefault(m => m.info.networkId == netId && m.domain == domain); }

		/// <summary>The host has stopped: its match ends.</summary>
		internal static void HostStopped(MatchInfo info) { s_Matches.RemoveAll(m => m.info.networkId == info.networkId); }

		internal static void Reset()
		{
			s_Matches.Clear();
			s_NextId = 1;
		}
	}
}
