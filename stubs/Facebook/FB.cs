// Stand-in for the Facebook SDK's log-in (Facebook.Unity): a local sign-in that issues access tokens for this data folder's user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result);

	public interface ILoginResult
	{
		string Error { get; }
	}

	public class AccessToken
	{
		private AccessToken(string tokenString)
		{
			TokenString = tokenString;
		}

		public string TokenString { get; private set; }

		/// <summary>The token of the session kept in the data folder, as the SDK keeps it on the device; null before the first log-in.</summary>
		public static AccessToken CurrentAccessToken
		{
			get
			{
				string[] session = FB.ReadSession();
				return session == null ? null : new AccessToken(session[1]);
			}
		}
	}

	public static class FB
	{
		private sealed class LoginResult : ILoginResult
		{
			public string Error { get; }
		}

		public static bool IsLoggedIn
		{
			get { return AccessToken.CurrentAccessToken != null; }
		}

		/// <summary>Signs in this data folder's local user (made on first log-in) and answers on a later frame with a fresh token.</summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			UnityEngine.PlayerLoop.RunNextFrame(() =>
			{
				string[] session = ReadSession();
				string userId = session != null ? session[0] : RandomNumberGenerator.GetInt32(100000000, int.MaxValue).ToString();
				string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
				File.WriteAllLines(SessionPath, new[] { userId, token });
				UnityEngine.Debug.Log("Facebook: logged in as local user " + userId + " (" + string.Join(", ", permissions) + ")");
				if (callback != null)
				{
					callback(new LoginResult());
				}
			});
		}

		/// <summary>The local user id the token was issued to, or null (a later log-in replaces the token).</summary>
		internal static string UserForToken(string token)
		{
			string[] session = ReadSession();
			return session != null && !string.IsNullOrEmpty(token) && session[1] == token ? session[0] : null;
		}

		private static string SessionPath
		{
			get { return Path.Combine(UnityEngine.Application.persistentDataPath, "facebook-session.txt"); }
		}

		// [user id, token], or null before the first log-in.
		internal static string[] ReadSession()
		{
			if (!File.Exists(SessionPath))
			{
				return null;
			}
			string[] lines = File.ReadAllLines(SessionPath);
			return lines.Length == 2 ? lines : null;
		}
	}
}
