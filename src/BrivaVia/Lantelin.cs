/*
 * Groups forwarding members by area in nested static classes and keeps no state of its own.
 * Members backed by scene components go through Hub's cached lookups, while timers, stats and
 * offers go to the hidden HubRoot, which the first such call creates. A member read through
 * Hub.Currencies or Hub.Energies needs that manager in the loaded scene, because the lookup yields
 * null without one.
 */
using System;

namespace BrivaVia
{
	/// <summary>
	/// The framework hub under the name Lantelin. Skorepina is the same hub under its other name: both
	/// forward to Hub and serve the same objects; each has the members called through its name.
	/// </summary>
	public static class Lantelin
	{
		public static void TriggerIsBusy(bool busy) { Hub.TriggerIsBusy(busy); }
		public static void TriggerPlayFabError() { Hub.TriggerPlayFabError(); }

		/// <summary>
		/// Null when no PlayFabServerTime is in the scene; a cached one that was destroyed is
		/// looked up again.
		/// </summary>
		public static PlayFabServerTime ServerTime { get { return Hub.ServerTime; } }
		public static BrivaVia.RateMe RateMe { get { return Hub.RateMe; } }

		public static class Currency
		{
			/// <summary>
			/// Each call reads from the CurrencyManager found now, so one replaced by a scene load
			/// is picked up.
			/// </summary>
			public static BrivaVia.Currency Gold { get { return Hub.Currencies.Gold; } }
			public static BrivaVia.Currency Gems { get { return Hub.Currencies.Gems; } }
			public static BrivaVia.Currency Food { get { return Hub.Currencies.Food; } }
			public static BrivaVia.Currency Coal { get { return Hub.Currencies.Coal; } }
			public static BrivaVia.Currency Iron { get { return Hub.Currencies.Iron; } }
			public static BrivaVia.Currency Silver { get { return Hub.Currencies.Silver; } }
			public static BrivaVia.Currency Ruby { get { return Hub.Currencies.Ruby; } }

			public static BrivaVia.Currency GetCurrency(CurrencyManager.CURRENCY_TYPE type) { return Hub.Currencies.GetCurrency(type); }
		}

		public static class Energy
		{
			public static BrivaVia.Energy Food { get { return Hub.Energies.Food; } }
		}

		public static class Timer
		{
			/// <summary>
			/// RegisterTimer replaces any timer already held under the name. GetTimer loads the
			/// saved timer under Timer.TimerAction. plus the name when none is held, and
			/// ExistsTimer checks both places.
			/// </summary>
			public static TimerAction RegisterTimer(string name, TimerSpan span) { return Hub.Root.RegisterTimer(name, span); }
			public static bool ExistsTimer(string name) { return Hub.Root.ExistsTimer(name); }
			public static TimerAction GetTimer(string name) { return Hub.Root.GetTimer(name); }
			public static void StartTimer(TimerAction timer) { timer.StartCountDown(); }
			public static void StopTimer(TimerAction timer) { timer.StopCountDown(); }
			public static bool IsTimerRunning(TimerAction timer) { return timer.IsRunning; }
		}

		public static class Utils
		{
			/// <summary>
			/// For example, 1234567 gives "1,234,567", and 125 seconds gives "02:05" as minutes and
			/// "2m 5s" as hours. IsAtLeastNextDay compares calendar dates only, so 23:59 to 00:01
			/// counts as the next day.
			/// </summary>
			public static string GetFormatedAmount(int amount) { return HubUtils.GetFormatedAmount(amount); }
			public static string GetFormattedTime_Minutes(int seconds) { return HubUtils.GetFormattedTime_Minutes(seconds); }
			public static string GetFormattedTime_Hours(int seconds) { return HubUtils.GetFormattedTime_Hours(seconds); }
			public static bool IsAtLeastNextDay(DateTime now, DateTime last) { return HubUtils.IsAtLeastNextDay(now, last); }
		}

		public static class NextTimeChecker
		{
			public static NextGameDayPlayFabChecker_Hours GameDayClock { get { return Hub.GameDayClock; } }
		}

		public static class SignUp
		{
			public static BrivaVia.DailyRewardPath DailyRewardPath { get { return Hub.DailyRewardPath; } }
		}

		public static class Stats
		{
			/// <summary>
			/// The stat string names the child object and its saved keys, so changing it changes
			/// which saved count is read.
			/// </summary>
			public static Stat_Int WoodenChests_Opened { get { return Hub.Root.Stat("WoodenChests_Opened"); } }
			public static Stat_Int IronChests_Opened { get { return Hub.Root.Stat("IronChests_Opened"); } }
			public static Stat_Int SilverChests_Opened { get { return Hub.Root.Stat("SilverChests_Opened"); } }
			public static Stat_Int GoldenChests_Opened { get { return Hub.Root.Stat("GoldenChests_Opened"); } }
			public static Stat_Int MythrilChests_Opened { get { return Hub.Root.Stat("MythrilChests_Opened"); } }
		}

		public static class LimitedOffers
		{
			public static void SaveOffers() { Hub.Root.SaveOffers(); }
		}

		public static class Saver
		{
			public static class Lantelin
			{
				/// <summary>
				/// Text is written to PlayerPrefs with the invariant culture, so Load needs a type
				/// the saved text converts back to; call Exists first for a key that may be
				/// missing.
				/// </summary>
				public static void Save<T>(T value, string key) { HubSaver.Save(value, key); }
				public static T Load<T>(string key) { return HubSaver.Load<T>(key); }
				public static bool Exists(string key) { return HubSaver.Exists(key); }
			}
		}
	}
}
