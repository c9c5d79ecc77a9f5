// Stand-in for UnityEngine.Debug: writes to standard output, which is what the player's user reads.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static void Write(string prefix, object message)
		{
			string line = prefix + (message == null ? "Null" : message.ToString());
			PlayerLoop.Logged.Add(line);
			Console.WriteLine(line);
		}

		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("WARNING: ", message); }
		public static void LogError(object message) { Write("ERROR: ", message); }
		public static void LogException(Exception exception) { Write("EXCEPTION: ", exception); }
	}
}
