// Stand-in for the Photon Chat cloud: a chat server per app id and region, keeping each channel's messages in a file in the data folder (one JSON line each), so that players in other processes on that folder chat too.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using ExitGames.Client.Photon.Chat;
using UnityEngine;

namespace ExitGames.Client.Photon
{
	internal sealed class ChatServer
	{
		private static readonly Dictionary<string, ChatServer> servers = new Dictionary<string, ChatServer>();

		private readonly List<ChatClient> clients = new List<ChatClient>();
		private string key;

		internal static ChatServer For(string appId, string region)
		{
			string key = appId + "_" + region;
			ChatServer server;
			if (!servers.TryGetValue(key, out server))
			{
				server = new ChatServer { key = key };
				servers[key] = server;
			}
			return server;
		}

		/// <summary>Forgets every server and its users (for tests); the history stays in its data folder.</summary>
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
					clients.Remove(other);
					other.Disconnect("Disconnected by the server: the same user connected again.");
				}
			}
			clients.Add(client);
		}

		/// <summary>The channel's messages, oldest first, as every process on this data folder published them.</summary>
		internal string[][] History(string channel)
		{
			return File.Exists(FileOf(channel)) ? File.ReadLines(FileOf(channel)).Select(l => JsonSerializer.Deserialize<string[]>(l)).ToArray() : new string[0][];
		}

		/// <summary>Appends the message to the channel's file; every subscriber, the sender included, reads it in its next Service().</summary>
		internal void Publish(string channel, string sender, object message)
		{
			File.AppendAllText(FileOf(channel), JsonSerializer.Serialize(new[] { sender, message.ToString() }) + "\n");
		}

		private string FileOf(string channel) { return Path.Combine(Application.persistentDataPath, "chat_" + key + "_" + channel + ".jsonl"); }
	}
}
