// Stand-in for the old Photon Chat client API (ExitGames.Client.Photon.Chat), talking to the ChatServer stand-in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExitGames.Client.Photon.Chat
{
	public interface IChatClientListener
	{
		void DebugReturn(DebugLevel level, string message);
		void OnDisconnected();
		void OnConnected();
		void OnChatStateChange(ChatState state);
		void OnGetMessages(string channelName, string[] senders, object[] messages);
		void OnPrivateMessage(string sender, object message, string channelName);
		void OnSubscribed(string[] channels, bool[] results);
		void OnUnsubscribed(string[] channels);
		void OnStatusUpdate(string user, int status, bool gotMessage, object message);
	}

	public enum ChatState
	{
		Uninitialized,
		ConnectedToFrontEnd,
		Disconnected
	}

	public static class ChatUserStatus
	{
		public const int Online = 2;
	}

	public enum CustomAuthenticationType : byte
	{
		Custom = 0
	}

	public class AuthenticationValues
	{
		internal readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();

		public AuthenticationValues(string userId)
		{
			UserId = userId;
		}

		public CustomAuthenticationType AuthType { get; set; }

		public string UserId { get; set; }

		public void AddAuthParameter(string key, string value)
		{
			Parameters[key] = value;
		}
	}

	public class ChatChannel
	{
		public List<object> Messages { get; } = new List<object>();

		internal void Add(object[] messages)
		{
			Messages.AddRange(messages);
		}
	}

	/// <summary>
	/// Requests go to the server at once; everything the server sends back (state changes, results)
	/// waits in a queue that only Service() delivers, one round per call, followed by the channels' new messages.
	/// </summary>
	public class ChatClient
	{
		private readonly IChatClientListener listener;
		private readonly Queue<Action> incoming = new Queue<Action>();
		private readonly Dictionary<string, int> read = new Dictionary<string, int>();   // per subscribed channel, the messages already delivered
		private ChatServer server;
		private ChatState state = ChatState.Uninitialized;

		/// <summary>
		/// The protocol is ignored in this stub, unlike Photon's client, which uses it to choose
		/// its transport.
		/// </summary>
		public ChatClient(IChatClientListener listener, ConnectionProtocol protocol)
		{
			this.listener = listener;
		}

		public string ChatRegion { get; set; }

		public AuthenticationValues AuthValues { get; set; }

		public readonly Dictionary<string, ChatChannel> PublicChannels = new Dictionary<string, ChatChannel>();

		internal string UserId { get { return AuthValues.UserId; } }

		private bool CanChat { get { return state == ChatState.ConnectedToFrontEnd && server != null; } }

		/// <summary>
		/// appVersion is ignored here, while the real client sends it to the server with the
		/// connection.
		/// </summary>
		public bool Connect(string appId, string appVersion, AuthenticationValues authValues)
		{
			if (authValues != null)
			{
				AuthValues = authValues;
			}
			if (AuthValues == null || string.IsNullOrEmpty(AuthValues.UserId))
			{
				listener.DebugReturn(DebugLevel.ERROR, "Connect needs AuthValues with a non-empty UserId.");
				return false;
			}
			ChatServer target = ChatServer.For(appId, ChatRegion);
			incoming.Enqueue(() =>
			{
				string refusal = target.Authenticate(appId, AuthValues);
				if (refusal == null) Join(target);
				else Drop("Authentication failed: " + refusal);
			});
			return true;
		}

		private void Join(ChatServer target)
		{
			server = target;
			server.Join(this);
			SetState(ChatState.ConnectedToFrontEnd);
			listener.OnConnected();
		}

		public void Service()
		{
			for (int n = incoming.Count; n > 0 && incoming.Count > 0; n--)
			{
				incoming.Dequeue()();
			}
			foreach (string channel in server == null ? new string[0] : read.Keys.ToArray())
			{
				string[][] news = server.History(channel).Skip(read[channel]).ToArray();
				read[channel] += news.Length;
				if (news.Length > 0)
				{
					Deliver(channel, news.Select(m => m[0]).ToArray(), news.Select(m => (object)m[1]).ToArray());
				}
			}
		}

		public bool Subscribe(string[] channels, int messagesFromHistory)
		{
			if (!CanChat)
			{
				listener.DebugReturn(DebugLevel.ERROR, "Subscribe called while not connected to front end server.");
				return false;
			}
			ChatServer target = server;
			incoming.Enqueue(() =>
			{
				bool[] results = new bool[channels.Length];
				for (int i = 0; i < channels.Length; i++)
				{
					if (!PublicChannels.ContainsKey(channels[i]))
					{
						PublicChannels[channels[i]] = new ChatChannel();
					}
					// Every channel is reported as subscribed here; the real client reports the
					// server's answer for each channel.
					results[i] = true;
					read[channels[i]] = Math.Max(target.History(channels[i]).Length - Math.Max(messagesFromHistory, 0), 0);
				}
				listener.OnSubscribed(channels, results);
			});
			return true;
		}

		/// <summary>
		/// Nothing is sent in this stub, so no client ever gets OnStatusUpdate, unlike Photon,
		/// which passes the status on to the user's friends.
		/// </summary>
		public bool SetOnlineStatus(int status)
		{
			if (!CanChat)
			{
				listener.DebugReturn(DebugLevel.ERROR, "SetOnlineStatus called while not connected to front end server.");
				return false;
			}
			return true;
		}

		public bool PublishMessage(string channelName, object message)
		{
			if (!CanChat)
			{
				listener.DebugReturn(DebugLevel.ERROR, "PublishMessage called while not connected to front end server.");
				return false;
			}
			server.Publish(channelName, UserId, message);
			return true;
		}

		// Called by the server when it closes this connection.
		internal void Disconnect(string reason)
		{
			server = null;
			incoming.Enqueue(() => Drop(reason));
		}

		private void Deliver(string channel, string[] senders, object[] messages)
		{
			ChatChannel target;
			if (PublicChannels.TryGetValue(channel, out target))
			{
				target.Add(messages);
				listener.OnGetMessages(channel, senders, messages);
			}
		}

		private void Drop(string reason)
		{
			if (reason != null)
			{
				listener.DebugReturn(DebugLevel.ERROR, reason);
			}
			SetState(ChatState.Disconnected);
			listener.OnDisconnected();
		}

		private void SetState(ChatState next)
		{
			state = next;
			listener.OnChatStateChange(next);
		}
	}
}
