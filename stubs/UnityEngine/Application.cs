// Stand-in for UnityEngine.Application: the data folder (setting GAME_DATA), platform facts, OpenURL logged.
using System;
using System.IO;

namespace UnityEngine
{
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

		/// <summary>
		/// Fixed here; inside Unity's Editor isEditor is true, and isPlaying is false outside play
		/// mode.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }

		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}
}
