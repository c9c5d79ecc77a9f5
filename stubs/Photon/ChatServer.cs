// Stand-in for the Photon Chat cloud: an in-process chat server per app id and region, keeping each channel's recent messages.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon.Chat;

namespace ExitGames.Client.Photon
{
	internal sealed class ChatServer
	{
		private const int HistoryKept = 100;

		private static readonly Dictionary<string, ChatServer> servers = new Dictionary<string, ChatServer>();

		private readonly List<ChatClient> clients = new List<ChatClient>();
		private readonly Dictionary<string, List<ChatClient>> subscribers = new Dictionary<string, List<ChatClient>>();
		private readonly Dictionary<string, List<KeyValuePair<string, object>>> history = new Dictionary<string, List<KeyValuePair<string, object>>>();

		internal static ChatServer For(string appId, string region)
		{
			string key = appId + "/" + region;
			ChatServer server;
			if (!servers.TryGetValue(key, out server))
			{
				server = new ChatServer();
				servers[key] = server;
			}
			return server;
		}

		/// <summary>Forgets every server, its users and its history (for tests).</summary>
		internal static void Reset()
		{
			servers.Clear();
		}

		/// <summary>Custom auth as the title sets it up: username = the PlayFab id, token = the Photon token PlayFab last issued to it. Returns null when accepted, else why not.</summary>
		internal string Authenticate(string appId, AuthenticationValues auth)
		{
			if (string.IsNullOrEmpty(appId))
			{
				return "no AppId";
			}
			string username;
			string token;
			auth.Parameters.TryGetValue("username", out username);
			auth.Parameters.TryGetValue("token", out token);
			if (username != auth.UserId || !PlayFab.Internal.Title.IsPhotonToken(username, token))
			{
				return "the username and token were not accepted";
			}
			return null;
		}

		/// <summary>A user has one connection: a newer one closes the older.</summary>
		internal void Join(ChatClient client)
		{
			foreach (ChatClient other in clients.ToArray())
			{
				if (other.UserId == client.UserId)
				{
					Leave(other);
					other.Disconnect("Disconnected by the server: the same user connected again.");
				}
			}
			clients.Add(client);
		}

		internal void Leave(ChatClient client)
		{
			clients.Remove(client);
			foreach (List<ChatClient> list in subscribers.Values)
			{
				list.Remove(client);
			}
		}

		/// <summary>Subscribes the client and hands back up to <paramref name="count"/> of the channel's latest messages.</summary>
		internal void Subscribe(string channel, ChatClient client, int count, out string[] senders, out object[] messages)
		{
			List<ChatClient> list;
			if (!subscribers.TryGetValue(channel, out list))
			{
				list = new List<ChatClient>();
				subscribers[channel] = list;
			}
			if (!list.Contains(client))
			{
				list.Add(client);
			}
			List<KeyValuePair<string, object>> kept;
			history.TryGetValue(channel, out kept);
			int total = kept == null ? 0 : kept.Count;
			int take = Math.Min(Math.Max(count, 0), total);
			senders = new string[take];
			messages = new object[take];
			for (int i = 0; i < take; i++)
			{
				senders[i] = kept[total - take + i].Key;
				messages[i] = kept[total - take + i].Value;
			}
		}

		/// <summary>Keeps the message and sends it to every subscriber of the channel, the sender included.</summary>
		internal void Publish(string channel, string sender, object message)
		{
			List<KeyValuePair<string, object>> kept;
			if (!history.TryGetValue(channel, out kept))
			{
				kept = new List<KeyValuePair<string, object>>();
				history[channel] = kept;
			}
			kept.Add(new KeyValuePair<string, object>(sender, message));
			if (kept.Count > HistoryKept)
			{
				kept.RemoveAt(0);
			}
			List<ChatClient> list;
			if (subscribers.TryGetValue(channel, out list))
			{
				foreach (ChatClient client in list)
				{
					client.Receive(channel, sender, message);
				}
			}
		}
	}
}
