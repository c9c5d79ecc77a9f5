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
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }
		public static void LogWarning(object message) { Write("WARNING: ", message); }
		public static void LogWarning(object message, Object context) { Write("WARNING: ", message); }
		public static void LogWarningFormat(string format, params object[] args) { Write("WARNING: ", string.Format(format, args)); }
		public static void LogError(object message) { Write("ERROR: ", message); }
		public static void LogError(object message, Object context) { Write("ERROR: ", message); }
		public static void LogErrorFormat(string format, params object[] args) { Write("ERROR: ", string.Format(format, args)); }
		public static void LogException(Exception exception) { Write("EXCEPTION: ", exception); }
		public static void LogException(Exception exception, Object context) { Write("EXCEPTION: ", exception); }
		public static void Assert(bool condition) { if (!condition) Write("ERROR: ", "Assertion failed"); }
		public static void Assert(bool condition, object message) { if (!condition) Write("ERROR: ", message); }
		public static void Break() { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static bool isDebugBuild { get { return true; } }
	}
}
