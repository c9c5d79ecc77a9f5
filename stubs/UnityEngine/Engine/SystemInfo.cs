// Stand-in for SystemInfo.deviceUniqueIdentifier: an id made once and kept in the data folder; setting GAME_DEVICE_ID names another device.
using System;
using System.IO;

namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get
			{
				string other = Environment.GetEnvironmentVariable("GAME_DEVICE_ID");
				if (!string.IsNullOrEmpty(other)) return other;
				string file = Path.Combine(Application.persistentDataPath, "device-id");
				if (File.Exists(file))
				{
					string kept = File.ReadAllText(file).Trim();
					if (kept.Length > 0) return kept;
				}
				string id = Guid.NewGuid().ToString("N");
				File.WriteAllText(file, id);
				return id;
			}
		}
	}
}
