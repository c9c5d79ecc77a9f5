/*
 * Base for tiered achievements that pay a currency reward and keep their tier and claimed flag in
 * the player's PlayFab user data. Subclasses supply the tier limit, completion test, progress,
 * display text, icon and reward, and Claim pays out and advances the state. Each change made
 * through the private setters is uploaded at once as one "tier;claimed" string under a key built
 * from the GameObject name. The underscore-prefixed methods write the fields directly, so applying
 * loaded data sends no new upload.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia
{
	public abstract class AbstractAchievement : MonoBehaviour
	{
		public event Action TierClaimed;

		private bool initialized = false;

		/// <summary>
		/// Stored as an obscured int. The private setter saves only when the value really changes,
		/// so assigning the same tier sends no request.
		/// </summary>
		CodeStage.AntiCheat.ObscuredTypes.ObscuredInt currentTier = 0;
		public int CurrentTier
		{
			get
			{
				Initialize();
				return currentTier;
			}
			private set
			{
				Initialize();

				if (currentTier != value)
				{
					currentTier = value;
					Save();
				}
			}
		}
			
		CodeStage.AntiCheat.ObscuredTypes.ObscuredBool currentTierClaimed = false;
		public bool CurrentTierClaimed
		{
			get
			{
				Initialize();
				return currentTierClaimed;
			}
			private set
			{
				Initialize();

				if (currentTierClaimed != value)
				{
					currentTierClaimed = value;
					Save();
				}
			}
		}

		private void Initialize()
		{
			if (!initialized)
			{
				initialized = true;
			}
		}

		public void Claim()
		{
			// Claimable only once completed and not yet closed out. Example with MaxTier 3:
			// claiming at tier 2 pays RewardAmount and moves to tier 3. Claiming at tier 3 pays
			// again and sets the claimed flag instead, after which Claim does nothing.
			if (Completed && !CurrentTierClaimed)
			{
				RewardCurrency.Amount += RewardAmount;

				// Last tier?
				if (CurrentTier < MaxTier)
				{
					CurrentTier ++;
				}
				else
				{
					CurrentTierClaimed = true;
				}

				if (TierClaimed != null)
					TierClaimed ();
			}
		}

		/// <summary>
		/// Keys depend on gameObject.name, so two achievements on objects with the same name would
		/// share saved data.
		/// </summary>
		public string Key_CurrTier
		{
			get { return "Achievement_" + gameObject.name + "_currTier"; }
		}

		public string Key_CurrTierClaimed
		{
			get { return "Achievement_" + gameObject.name + "_currTierClaimed"; }
		}

		public string Key_Compressed
		{
			get { return "Achievement_" + gameObject.name + "_compressed"; }
		}
			
		private void Save()
		{
			// Save it to cloud
			var request = new UpdateUserDataRequest();
			// Both fields go into one public entry under Key_Compressed. The busy flag raised here
			// is cleared by whichever callback runs.
			request.Data = new Dictionary<string, string>();
			request.Data.Add(Key_Compressed, SerializeAchievement());
			request.Permission = UserDataPermission.Public;
			Lantelin.TriggerIsBusy(true);
			PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
		}

		private void UserDataUpdated(UpdateUserDataResult result)
		{
			Lantelin.TriggerIsBusy(false);
			Debug.Log("User data 'Achievement." + gameObject.name + "' was successfully updated.");
		}

		private void UserDataUpdateFailed(PlayFabError error)
		{
			Lantelin.TriggerIsBusy(false);
			Debug.Log("User data 'Achievement." + gameObject.name + "' failed to update. Error: " + error.Error.ToString() + ", Message: " + error.ErrorMessage);
			Lantelin.TriggerPlayFabError();
		}

		public abstract int MaxTier
		{
			get;
		}

		public abstract bool HasProgress{
			get;
		}

		public abstract float CurrentProgress
		{
			get;
		}

		public abstract float MaxProgress
		{
			get;
		}

		public abstract bool Completed
		{
			get;
		}

		public abstract string Name
		{
			get;
		}

		public abstract string Description
		{
			get;
		}

		public abstract Sprite Icon
		{
			get;
		}

		public abstract Currency RewardCurrency
		{
			get;
		}

		public abstract int RewardAmount
		{
			get;
		}
			
		public void _SetCurrTier(int value)
		{
			currentTier = value;
		}
		public void _SetCurrTierClaimed(bool value)
		{
			currentTierClaimed = value;
		}

		public void _DeserializeCompressedAchievement(string rawCompressedData)
		{
			DeserializeAchievement(rawCompressedData);
		}

		private string SerializeAchievement()
		{
			string rawData = currentTier + ";" + currentTierClaimed;

			return rawData;
		}

		private void DeserializeAchievement(string rawData)
		{
			// Empty pieces are dropped, so an empty string leaves both fields unchanged and a
			// single value sets only the tier. A non-numeric tier or a flag that is not bool text
			// makes Parse throw.
			string[] sendData = rawData.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (sendData.Length >= 1)
			{
				currentTier = int.Parse(sendData[0]);
			}

			if (sendData.Length >= 2)
			{
				currentTierClaimed = bool.Parse(sendData[1]);
			}
		}
	}
}
