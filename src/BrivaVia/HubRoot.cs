using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// The hub's hidden object: the timer registry (polled every frame), the stats and the
	/// time-limited offers. Its state goes with the object, so a new one starts from what is saved.
	/// </summary>
	internal class HubRoot : MonoBehaviour, IPlayFabLoginParticipantUser
	{
		private const string TimerKeyPrefix = "Timer.TimerAction.";

		/// <summary>
		/// User data key of the offers: "ID:expiration;" entries, the expiration in server time
		/// (UTC) as DateTime.ToBinary().
		/// </summary>
		private const string OffersKey = "Skorepina_LimitedOffers";

		private readonly Dictionary<string, TimerAction> timers = new Dictionary<string, TimerAction>();
		private readonly Dictionary<string, Stat_Int> stats = new Dictionary<string, Stat_Int>();
		private readonly List<TimeLimitedOffer> offers = new List<TimeLimitedOffer>();

		private void Update()
		{
			// A copy, since a ready handler may register another timer.
			foreach (TimerAction timer in new List<TimerAction>(timers.Values))
			{
				timer.CheckReadiness();
			}
		}

		//--- Timer

		public TimerAction RegisterTimer(string name, TimerSpan span)
		{
			TimerAction timer = TimerAction.CreateAndSave(name, span);
			timers[name] = timer;
			return timer;
		}

		/// <summary>
		/// Sees saved timers too, so a countdown goes on after a restart.
		/// </summary>
		public bool ExistsTimer(string name)
		{
			return timers.ContainsKey(name) || HubSaver.Exists(TimerKeyPrefix + name + ".name");
		}

		public TimerAction GetTimer(string name)
		{
			TimerAction timer;
			if (!timers.TryGetValue(name, out timer))
			{
				timer = TimerAction.Load(TimerKeyPrefix + name);
				timers[name] = timer;
			}
			return timer;
		}

		//--- Stats

		/// <summary>
		/// A Stat_Int on a child named after the stat, which names its saved keys.
		/// </summary>
		public Stat_Int Stat(string name)
		{
			Stat_Int stat;
			if (!stats.TryGetValue(name, out stat))
			{
				GameObject go = new GameObject(name);
				go.transform.SetParent(transform);
				stat = go.AddComponent<Stat_Int>();
				stats[name] = stat;
			}
			return stat;
		}

		//--- LimitedOffers

		public void UserDataReceived(GetUserDataResult result)
		{
			offers.Clear();

			if (result.Data.ContainsKey(OffersKey))
			{
				foreach (string entry in result.Data[OffersKey].Value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] parts = entry.Split(':');
					offers.Add(TimeLimitedOffer.Create(parts[0], DateTime.FromBinary(long.Parse(parts[1]))));
				}
			}
		}

		/// <summary>
		/// The offer that expires first among those not expired, or null.
		/// </summary>
		public TimeLimitedOffer GetMostUrgentOffer()
		{
			TimeLimitedOffer urgent = null;
			foreach (TimeLimitedOffer offer in offers)
			{
				if (!offer.Expired && (urgent == null || offer.ExpirationTime < urgent.ExpirationTime))
					urgent = offer;
			}
			return urgent;
		}

		public void SaveOffers()
		{
			string value = string.Empty;
			foreach (TimeLimitedOffer offer in offers)
			{
				value += offer.ID + ":" + offer.ExpirationTime.ToBinary() + ";";
			}

			UpdateUserDataRequest request = new UpdateUserDataRequest();
			request.Data = new Dictionary<string, string>();
			request.Data.Add(OffersKey, value);
			request.Permission = UserDataPermission.Public;

			Hub.TriggerIsBusy(true);
			PlayFabClientAPI.UpdateUserData(request, OffersSaved, OffersSaveFailed);
		}

		private void OffersSaved(UpdateUserDataResult result)
		{
			Hub.TriggerIsBusy(false);
		}

		private void OffersSaveFailed(PlayFabError error)
		{
			Hub.TriggerIsBusy(false);
			Debug.Log("LimitedOffers - UpdateUserData failed. Error: " + error.Error + ", Message: " + error.ErrorMessage);
			Hub.TriggerPlayFabError();
		}
	}
}
