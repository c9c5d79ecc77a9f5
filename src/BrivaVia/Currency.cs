/*
 * Holds the balance of one PlayFab virtual currency and changes it on the server rather than
 * locally. Setting Amount clamps the value to zero and turns the difference into an add or
 * subtract request. The local balance changes only when the server reply returns its new Balance.
 * That reply then updates the optional inc/dec counters, fires CurrencyChanged and may push the
 * balance as a statistic. _SetAmount takes a balance read elsewhere without any request, and every
 * request raises the shared busy flag, which its callbacks lower.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia
{
	public class Currency : MonoBehaviour
	{
		public event Action CurrencyChanged;

		public string virtualCurrencyName = "GO";
		public bool saveAsStatistics;
		public int minAmountToSaveStatistics;

		public Stat_Int stat_Inc;
		public Stat_Int stat_Dec;

		private CodeStage.AntiCheat.ObscuredTypes.ObscuredInt amount;
		public int Amount
		{
			get
			{
				Initialize();
				return amount;
			}
			set
			{
				Initialize();

				// Example: balance 10, assigned -5. The value is clamped to 0, delta is -10, and
				// SubtractCurrency(10) is sent. Amount keeps reading 10 until the reply arrives.
				int newAmount = Mathf.Max(0, value);

				if (amount != newAmount)
				{
					int delta = newAmount - amount;
					if (delta > 0)
					{
						AddCurrency(delta);
					}
					else
					{
						SubtractCurrency(-delta);
					}
				}
			}
		}

		private bool initialized = false;

		private void Initialize()
		{
			if (!initialized)
			{
				initialized = true;
			}
		}

		private void Start()
		{
			Initialize();
		}


		/// <summary>
		/// Only one pending callback is held, so starting another add before the first reply
		/// replaces the earlier caller's callback.
		/// </summary>
		private System.Action<bool> OnCurrencyAdded;
		public void AddCurrency(int amount, Action<bool> OnCurrencyAdded = null)
		{
			this.OnCurrencyAdded = OnCurrencyAdded;

			var request = new AddUserVirtualCurrencyRequest();
			request.VirtualCurrency = virtualCurrencyName;
			request.Amount = amount;
			Lantelin.TriggerIsBusy(true);
			PlayFabClientAPI.AddUserVirtualCurrency(request, AddCurrencySuccess, AddCurrencyFail);			
		}

		private void AddCurrencySuccess(ModifyUserVirtualCurrencyResult result)
		{
			Lantelin.TriggerIsBusy(false);

			// Save new and currency
			amount = result.Balance;
			UpdateStatistics();

			if (stat_Inc != null)
			{
				stat_Inc.Add(result.BalanceChange);
			}
				
			if (CurrencyChanged != null)
				CurrencyChanged();

			if (OnCurrencyAdded != null)
				OnCurrencyAdded(true);
		}

		private void AddCurrencyFail(PlayFabError error)
		{
			Lantelin.TriggerIsBusy(false);
			 
			Debug.Log("Add currency failed. Error: " + error.Error.ToString() + ", Message: " + error.ErrorMessage);

			// With a caller callback, the failure is reported only to that callback. Without one,
			// the global PlayFab error is raised.
			if (OnCurrencyAdded != null)
				OnCurrencyAdded(false);
			else
				Lantelin.TriggerPlayFabError();
		}

		private System.Action<bool> OnCurrencySubtracted;
		public void SubtractCurrency(int amount, Action<bool> OnCurrencySubtracted = null)
		{
			// Zero or negative amounts send nothing and never call the callback.
			if (amount > 0)
			{
				this.OnCurrencySubtracted = OnCurrencySubtracted;

				var request = new SubtractUserVirtualCurrencyRequest();
				request.VirtualCurrency = virtualCurrencyName;
				request.Amount = amount;
				Lantelin.TriggerIsBusy(true);
				PlayFabClientAPI.SubtractUserVirtualCurrency(request, SubtractCurrencySuccess, SubtractCurrencyFail);
			}	
		}

		private void SubtractCurrencySuccess(ModifyUserVirtualCurrencyResult result)
		{
			Lantelin.TriggerIsBusy(false);

			// Save new currency
			amount = result.Balance;
			UpdateStatistics();

			if (stat_Dec != null)
			{
				// A subtraction returns a negative BalanceChange, so negating it records the size
				// of the decrease.
				stat_Dec.Add(-result.BalanceChange);
			}

			if (CurrencyChanged != null)
				CurrencyChanged();

			if (OnCurrencySubtracted != null)
				OnCurrencySubtracted(true);
		}

		private void SubtractCurrencyFail(PlayFabError error)
		{
			Lantelin.TriggerIsBusy(false);

			Debug.Log("Subtract currency failed. Error: " + error.Error.ToString() + ", Message: " + error.ErrorMessage);

			if (OnCurrencySubtracted != null)
				OnCurrencySubtracted(false);
			else
				Lantelin.TriggerPlayFabError();
		}

		public void _SetAmount(int value)
		{
			amount = value;
			UpdateStatistics();

			if (CurrencyChanged != null)
				CurrencyChanged();
		}

		private void UpdateStatistics()
		{
			// The balance is pushed as the statistic "<name>_Stat" only when saving is enabled and
			// the balance reaches the minimum.
			if (saveAsStatistics && Amount >= minAmountToSaveStatistics)
			{
				var request = new UpdateUserStatisticsRequest();
				request.UserStatistics = new Dictionary<string, int>();
				request.UserStatistics.Add(virtualCurrencyName + "_Stat", Amount);
				Lantelin.TriggerIsBusy(true);

				PlayFabClientAPI.UpdateUserStatistics(request, UpdateStatisticsSuccess, UpdateStatisticsFail);
			}
		}

		private bool statisticsRetried = false;

		private void UpdateStatisticsSuccess(UpdateUserStatisticsResult result) {
			Lantelin.TriggerIsBusy(false);
			statisticsRetried = false;
			Debug.Log ("Currency - UpdateStatisticsSuccess()");
		}
		private void UpdateStatisticsFail(PlayFabError error) {
			Lantelin.TriggerIsBusy(false);
			Debug.LogWarning ("Currency - UpdateStatisticsFail() - Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);

			// One retry per run of failures: the first failure sets the flag and resends. A second
			// failure clears it and gives up, and a success also clears it.
			if (statisticsRetried)
			{
				statisticsRetried = false;
				return;
			}

			// Try again once
			statisticsRetried = true;
			UpdateStatistics();
		}
	}
}
