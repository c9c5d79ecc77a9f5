/*
 * Only the members called through this name are here, among them social, account, urgent-offer and
 * account-transfer access that Lantelin lacks. Saver.Skorepina writes the same PlayerPrefs keys as
 * Saver.Lantelin, so a value saved under either name reads back under the other.
 */
using System;

namespace BrivaVia
{
	/// <summary>
	/// The framework hub under the name Skorepina. Lantelin is the same hub under its other name: both
	/// forward to Hub and serve the same objects; each has the members called through its name.
	/// </summary>
	public static class Skorepina
	{
		public static void TriggerIsBusy(bool busy) { Hub.TriggerIsBusy(busy); }
		public static void TriggerPlayFabError() { Hub.TriggerPlayFabError(); }

		public static PlayFabServerTime ServerTime { get { return Hub.ServerTime; } }
		public static SocialManager Social { get { return Hub.Social; } }
		public static PlayFabAccount Account { get { return Hub.Account; } }

		public static class Currency
		{
			public static BrivaVia.Currency Gems { get { return Hub.Currencies.Gems; } }
			public static BrivaVia.Currency Food { get { return Hub.Currencies.Food; } }
		}

		public static class Utils
		{
			public static string GetFormattedTime_Hours(int seconds) { return HubUtils.GetFormattedTime_Hours(seconds); }
		}

		public static class SignUp
		{
			public static BrivaVia.DailyRewardPath DailyRewardPath { get { return Hub.DailyRewardPath; } }
		}

		public static class LimitedOffers
		{
			/// <summary>
			/// Null when there are no offers, or when every offer HubRoot got from user data at the
			/// last login has expired.
			/// </summary>
			public static TimeLimitedOffer GetMostUrgentOffer() { return Hub.Root.GetMostUrgentOffer(); }
		}

		public static class TransferAccount
		{
			/// <summary>
			/// Handlers are stored on HubTransfer's static events, so they stay attached across
			/// scene loads until removed.
			/// </summary>
			public static event Action AccountTransferredSuccess { add { HubTransfer.AccountTransferredSuccess += value; } remove { HubTransfer.AccountTransferredSuccess -= value; } }
			public static event Action AccountTransferredFailed { add { HubTransfer.AccountTransferredFailed += value; } remove { HubTransfer.AccountTransferredFailed -= value; } }

			/// <summary>
			/// Runs the TransferAccount cloud script with From and To parameters; the outcome comes
			/// back only through the two events above.
			/// </summary>
			public static void TransferAccountFromTo(string from, string to) { HubTransfer.TransferAccountFromTo(from, to); }
		}

		public static class Saver
		{
			public static class Skorepina
			{
				public static void Save<T>(T value, string key) { HubSaver.Save(value, key); }
				public static T Load<T>(string key) { return HubSaver.Load<T>(key); }
				public static bool Exists(string key) { return HubSaver.Exists(key); }
			}
		}
	}
}
