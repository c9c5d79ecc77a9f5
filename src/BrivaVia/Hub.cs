using System;
using System.Collections.Generic;
using System.Globalization;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// The one implementation behind Lantelin and Skorepina, which are the same hub under two names.
	/// The parts that already exist are the scene's components, looked up lazily and looked up again
	/// once destroyed; the rest lives here and on the hidden HubRoot.
	/// </summary>
	internal static class Hub
	{
		public static event Action<bool> IsBusy;
		public static event Action PlayFabError;

		public static void TriggerIsBusy(bool busy)
		{
			if (IsBusy != null)
				IsBusy(busy);
		}

		public static void TriggerPlayFabError()
		{
			if (PlayFabError != null)
				PlayFabError();
		}

		private static CurrencyManager currencies;
		private static EnergyManager energies;
		private static PlayFabServerTime serverTime;
		private static NextGameDayPlayFabChecker_Hours gameDayClock;
		private static DailyRewardPath dailyRewardPath;
		private static RateMe rateMe;
		private static SocialManager social;
		private static PlayFabAccount account;
		private static HubRoot root;

		public static CurrencyManager Currencies { get { return Find(ref currencies); } }
		public static EnergyManager Energies { get { return Find(ref energies); } }
		public static PlayFabServerTime ServerTime { get { return Find(ref serverTime); } }
		public static NextGameDayPlayFabChecker_Hours GameDayClock { get { return Find(ref gameDayClock); } }
		public static DailyRewardPath DailyRewardPath { get { return Find(ref dailyRewardPath); } }
		public static RateMe RateMe { get { return Find(ref rateMe); } }
		public static SocialManager Social { get { return Find(ref social); } }
		public static PlayFabAccount Account { get { return Find(ref account); } }

		/// <summary>
		/// Created on first use and kept across scene loads.
		/// </summary>
		public static HubRoot Root
		{
			get
			{
				if (Find(ref root) == null)
				{
					GameObject go = new GameObject("BrivaVia");
					UnityEngine.Object.DontDestroyOnLoad(go);
					root = go.AddComponent<HubRoot>();
				}
				return root;
			}
		}

		private static T Find<T>(ref T cached) where T : UnityEngine.Object
		{
			if (cached == null)
				cached = UnityEngine.Object.FindObjectOfType<T>();
			return cached;
		}
	}

	/// <summary>
	/// Local key-value store over PlayerPrefs, shared by Saver.Lantelin and Saver.Skorepina. Values
	/// are kept as invariant-culture text.
	/// </summary>
	internal static class HubSaver
	{
		public static void Save<T>(T value, string key)
		{
			PlayerPrefs.SetString(key, Convert.ToString(value, CultureInfo.InvariantCulture));
		}

		public static T Load<T>(string key)
		{
			return (T)Convert.ChangeType(PlayerPrefs.GetString(key), typeof(T), CultureInfo.InvariantCulture);
		}

		public static bool Exists(string key)
		{
			return PlayerPrefs.HasKey(key);
		}
	}

	internal static class HubUtils
	{
		public static string GetFormatedAmount(int amount)
		{
			return amount.ToString("#,##0", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 125 gives "02:05". Negative input (-1 means no data) shows as zero.
		/// </summary>
		public static string GetFormattedTime_Minutes(int seconds)
		{
			seconds = Math.Max(0, seconds);
			return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
		}

		/// <summary>
		/// 19800 gives "5h 30m"; under an hour 90 gives "1m 30s". Negative input shows as zero.
		/// </summary>
		public static string GetFormattedTime_Hours(int seconds)
		{
			seconds = Math.Max(0, seconds);
			int hours = seconds / 3600;
			int minutes = seconds / 60 % 60;
			if (hours > 0)
				return hours + "h " + minutes + "m";
			return minutes + "m " + seconds % 60 + "s";
		}

		public static bool IsAtLeastNextDay(DateTime now, DateTime last)
		{
			return now.Date > last.Date;
		}
	}

	/// <summary>
	/// Copying one player's account onto another is server work: it runs in the title's cloud
	/// script.
	/// </summary>
	internal static class HubTransfer
	{
		public static event Action AccountTransferredSuccess;
		public static event Action AccountTransferredFailed;

		public static void TransferAccountFromTo(string fromPlayFabId, string toPlayFabId)
		{
			RunCloudScriptRequest request = new RunCloudScriptRequest();
			request.ActionId = "TransferAccount";
			request.Params = new Dictionary<string, object> { { "From", fromPlayFabId }, { "To", toPlayFabId } };

			PlayFabClientAPI.RunCloudScript(request, TransferSuccess, TransferFail);
		}

		private static void TransferSuccess(RunCloudScriptResult result)
		{
			if (AccountTransferredSuccess != null)
				AccountTransferredSuccess();
		}

		private static void TransferFail(PlayFabError error)
		{
			Debug.Log("TransferAccount failed. Error: " + error.Error + ", Message: " + error.ErrorMessage);

			if (AccountTransferredFailed != null)
				AccountTransferredFailed();
		}
	}
}

// Imported by TutorialManager.cs; nothing in it is used.
namespace BrivaVia.Spellguard
{
}
