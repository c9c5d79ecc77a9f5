// Stand-in for UnityEngine.Application: the data folder (setting GAME_DATA), platform facts, OpenURL logged.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { English, Czech, Unknown }

	public static class Application
	{
		static string dataFolder;

		public static string persistentDataPath
		{
			get
			{
				if (dataFolder == null)
				{
					string setting = Environment.GetEnvironmentVariable("GAME_DATA");
					SetDataFolder(string.IsNullOrEmpty(setting) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cardgame-data") : setting);
				}
				return dataFolder;
			}
		}

		internal static void SetDataFolder(string folder)
		{
			Directory.CreateDirectory(folder);
			dataFolder = folder;
		}

		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static string temporaryCachePath { get { return persistentDataPath; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string version { get { return "1.0"; } }
		public static string unityVersion { get { return "stand-in"; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static int targetFrameRate { get; set; } = 30;
		public static bool runInBackground { get; set; }

		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); }
	}
}
