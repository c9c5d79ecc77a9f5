// Stand-in for UNet's matchmaker (NetworkMatch, MatchInfo, MatchInfoSnapshot, NetworkID): the matches of this process only.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Networking.Types;

namespace UnityEngine.Networking.Types
{
	public enum NetworkID : ulong { }
}

namespace UnityEngine.Networking.Match
{
	/// <summary>What a created match gives its host.</summary>
	public class MatchInfo
	{
		public NetworkID networkId { get; private set; }

		internal MatchInfo(NetworkID networkId) { this.networkId = networkId; }
	}

	/// <summary>A listed match.</summary>
	public class MatchInfoSnapshot
	{
		public NetworkID networkId { get; internal set; }
		public string name { get; internal set; }
		public int maxSize { get; internal set; }
		public int currentSize { get; internal set; }
	}

	/// <summary>
	/// The matchmaker of this process: it lists the matches created here (none from other players), creates them and
	/// joins them while they have room, and answers on a later frame as the service did.
	/// </summary>
	public class NetworkMatch : MonoBehaviour
	{
		public delegate void DataResponseDelegate<T>(bool success, string extendedInfo, T responseData);

		class OpenMatch
		{
			public MatchInfoSnapshot info;
			public bool advertise;
			public int domain;
		}

		static readonly List<OpenMatch> s_Matches = new List<OpenMatch>();
		static ulong s_NextId = 1;

		public Coroutine CreateMatch(string matchName, uint matchSize, bool matchAdvertise, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForMatch, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			var m = new OpenMatch { advertise = matchAdvertise, domain = requestDomain };
			m.info = new MatchInfoSnapshot { networkId = (NetworkID)s_NextId++, name = matchName, maxSize = (int)matchSize, currentSize = 1 };
			s_Matches.Add(m);
			var info = new MatchInfo(m.info.networkId);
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
					.Skip(startPageNumber * resultPageSize).Take(resultPageSize)
					.Select(m => m.info).ToList();
				callback(true, "", found);
			});
			return null;
		}

		/// <summary>One more player in the match, if it is still open and has room.</summary>
		public Coroutine JoinMatch(NetworkID netId, string matchPassword, string publicClientAddress, string privateClientAddress, int eloScoreForClient, int requestDomain, DataResponseDelegate<MatchInfo> callback)
		{
			PlayerLoop.RunNextFrame(() =>
			{
				MatchInfoSnapshot match = s_Matches.Select(m => m.info).FirstOrDefault(m => m.networkId == netId && m.currentSize < m.maxSize);
				if (match == null)
				{
					callback(false, "Match not found or full", null);
					return;
				}
				match.currentSize++;
				callback(true, "", new MatchInfo(netId));
			});
			return null;
		}

		internal static bool IsOpen(MatchInfo info) { return s_Matches.Any(m => m.info.networkId == info.networkId); }

		/// <summary>A client has left: one player fewer while the match lasts.</summary>
		internal static void ClientLeft(MatchInfo info) { foreach (OpenMatch m in s_Matches.Where(m => m.info.networkId == info.networkId)) m.info.currentSize--; }

		/// <summary>The host has stopped: its match ends.</summary>
		internal static void HostStopped(MatchInfo info) { s_Matches.RemoveAll(m => m.info.networkId == info.networkId); }

		internal static void Reset()
		{
			s_Matches.Clear();
			s_NextId = 1;
		}
	}
}
