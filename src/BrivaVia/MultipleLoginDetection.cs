/*
 * Detects the same PlayFab account in use on another device, using two user-data keys: the device
 * id last marked as logged in and a server-time stamp. At login both UserDataReceived and
 * ServerTimeReceived must arrive, in either order, before CheckMultipleLogin runs. The check
 * passes if the stored device is this one, blank or "none", or if the stamp is older than
 * minTimeToPassSinceLastTimestamp. MarkPlayerAsLoggedIn writes this device's id and starts a
 * coroutine that re-stamps every timestampingInterval seconds, keeping a live session's stamp
 * recent. ValidateLogin rechecks only the device id for queued callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia
{
	public class MultipleLoginDetection : MonoBehaviour, IPlayFabLoginParticipantUser, IPlayFabLoginParticipantServerTime
	{
		private string loggedDeviceID;
		private DateTime loggedTimestamp;
		/// <summary>
		/// Last known server time; also written as the stamp when a fresh server time cannot be
		/// obtained.
		/// </summary>
		private DateTime serverNow;

		public Action OnMultipleLoginPassed;
		public Action OnMultipleLoginDetected;

		private string LoggedDeviceIDKey = "Lantelin_LoggedDeviceID";
		private string LoggedTimestampKey = "Lantelin_LoggedTimestamp";

		/// <summary>
		/// Gate flags: CheckMultipleLogin runs only once both are set, and Reset clears them for
		/// the next login.
		/// </summary>
		private bool userDataLoadedKey;
		private bool serverNowKey;

		/// <summary>
		/// With the defaults, a live session stamps every 180 s against a 660 s threshold, about
		/// three and a half intervals, so its stamp can only age enough to let another device in
		/// after roughly three missed stamps.
		/// </summary>
		public int timestampingInterval = 180;
		public int minTimeToPassSinceLastTimestamp = 660;

		private bool timestamping;
		private int failedTimestamps;
		/// <summary>
		/// Failures must exceed this, so with 2 the third consecutive failure triggers the PlayFab
		/// error.
		/// </summary>
		public int maxNumberOfFailedTimestampsAllowed = 2;

		private List<Action<bool>> onValidatedActions = new List<Action<bool>>();

		public void Reset()
		{
			userDataLoadedKey = false;
			serverNowKey = false;
		}

		public void UserDataReceived(GetUserDataResult result)
		{
			if (result.Data.ContainsKey(LoggedDeviceIDKey))
			{
				loggedDeviceID = result.Data[LoggedDeviceIDKey].Value;

				Debug.Log("MultipleLoginDetection - UserDataReceived - '" + LoggedDeviceIDKey + "' = " + loggedDeviceID);
			}
			else
			{
				loggedDeviceID = string.Empty;

				Debug.Log("MultipleLoginDetection - UserDataReceived - Can not find '" + LoggedDeviceIDKey + "' in User data. Using: " + loggedDeviceID);
			}

			if (result.Data.ContainsKey(LoggedTimestampKey))
			{
				// Parses the DateTime.ToBinary text written by Save; a non-numeric value makes
				// long.Parse throw.
				loggedTimestamp = DateTime.FromBinary(long.Parse(result.Data[LoggedTimestampKey].Value));

				Debug.Log("MultipleLoginDetection - UserDataReceived - '" + LoggedTimestampKey + "' = " + loggedTimestamp.ToString());
			}
			else
			{
				// MinValue makes DoesTimestampPass succeed, since MinValue plus 660 seconds is
				// earlier than any real server time.
				loggedTimestamp = DateTime.MinValue;

				Debug.Log("MultipleLoginDetection - UserDataReceived - Can not find '" + LoggedTimestampKey + "' in User data. Using: " + loggedTimestamp.ToString());
			}

			Debug.Log("MultipleLoginDetection - Key acquired: userDataLoadedKey");

			userDataLoadedKey = true;

			TryPassGate_CheckMultipleLogin();
		}

		public void ServerTimeReceived(DateTime serverTime)
		{
			serverNow = serverTime;
			serverNowKey = true;

			Debug.Log("MultipleLoginDetection - Key acquired: serverNowKey");

			TryPassGate_CheckMultipleLogin();
		}

		private void TryPassGate_CheckMultipleLogin()
		{
			Debug.Log("MultipleLoginDetection - TryPassGate_CheckMultipleLogin - userDataLoadedKey: " + userDataLoadedKey + ", serverNowKey: " + serverNowKey);

			// Both callbacks call this gate, so the check runs when the second one arrives; either
			// arriving again while both flags are set runs it again.
			if (userDataLoadedKey && serverNowKey)
			{
				CheckMultipleLogin();
			}
		}

		private void CheckMultipleLogin()
		{
			if (DoesDeviceIDPass())
			{
				Debug.Log("MultipleLoginDetection - CheckMultipleLogin - DeviceID passed.");

				if (OnMultipleLoginPassed != null)
				{
					OnMultipleLoginPassed();
				}
			}
			else
			{
				if (DoesTimestampPass())
				{
					Debug.Log("MultipleLoginDetection - CheckMultipleLogin - DeviceID failed. Timestamp passed.");

					if (OnMultipleLoginPassed != null)
					{
						OnMultipleLoginPassed();
					}
				}
				else
				{
					Debug.Log("MultipleLoginDetection - CheckMultipleLogin - DeviceID failed. Timestamp failed.");

					if (OnMultipleLoginDetected != null)
					{
						OnMultipleLoginDetected();
					}
				}
			}
		}

		private bool DoesDeviceIDPass()
		{
			string myDeviceID = SystemInfo.deviceUniqueIdentifier;

			// Passes when the stored id equals this device's, is null or empty (no record), or is
			// "none" in any letter case, which MarkPlayerAsLoggedOut writes. Short-circuiting
			// means ToLower is never reached for a null id.
			return myDeviceID.Equals(loggedDeviceID) || string.IsNullOrEmpty(loggedDeviceID) || "none".Equals(loggedDeviceID.ToLower());
		}

		private bool DoesTimestampPass()
		{
			// Example: a stamp of 12:00:00 plus 660 s gives 12:11:00; a server time of 12:11:01
			// passes, while exactly 12:11:00 does not, because the comparison is strict.
			DateTime notBefore = loggedTimestamp.AddSeconds(minTimeToPassSinceLastTimestamp);

			return DateTime.Compare(serverNow, notBefore) > 0;
		}

		/// <summary>
		/// With updateServerTime true the save waits for a fresh server time; with false it saves
		/// at once with the cached serverNow. Either way timestamping starts, and StartTimestamping
		/// ignores repeat calls.
		/// </summary>
		public void MarkPlayerAsLoggedIn(bool updateServerTime = true)
		{
			if (updateServerTime)
			{
				Lantelin.ServerTime.GetServerTime(MarkPlayerAsLoggedInWithServerTime);
			}
			else
			{
				Save(SystemInfo.deviceUniqueIdentifier, serverNow);
			}

			StartTimestamping();
		}

		private void MarkPlayerAsLoggedInWithServerTime(DateTime? serverTime)
		{
			// Without a server time, the old serverNow is still written so the device id stays
			// current, but the attempt counts as a failed stamp.
			if (serverTime != null)
			{
				this.serverNow = serverTime.Value;

				Debug.Log("MultipleLoginDetection - Saving player as Logged In");

				Save(SystemInfo.deviceUniqueIdentifier, serverNow);
			}
			else
			{
				Debug.Log("MultipleLoginDetection - Can not acquire ServerTime. Saving with old ServerTime");

				Save(SystemInfo.deviceUniqueIdentifier, serverNow);

				TimestampFailed();
			}
		}

		public void MarkPlayerAsLoggedOut()
		{
			// Clearing the flag first stops the coroutine at its next tick, so it cannot overwrite
			// the "none" record.
			timestamping = false;

			Debug.Log("MultipleLoginDetection - Saving player as Logged Out");

			Save("none", serverNow);
		}

		private void Save(string deviceID, DateTime serverTime)
		{
			PlayFab.ClientModels.UpdateUserDataRequest request = new PlayFab.ClientModels.UpdateUserDataRequest();

			request.Data = new Dictionary<string, string>();
			request.Data.Add(LoggedDeviceIDKey, deviceID);
			// Written as DateTime.ToBinary text, the format UserDataReceived parses back.
			request.Data.Add(LoggedTimestampKey, "" + serverTime.ToBinary());

			request.Permission = UserDataPermission.Public;

			PlayFabClientAPI.UpdateUserData(request, UpdateUserDataSuccess, UpdateUserDataFail);
		}

		private void UpdateUserDataSuccess(UpdateUserDataResult result)
		{
			Debug.Log("MultipleLoginDetection - UpdateUserData succeeded");

			// Any successful write resets the count, so only consecutive failures accumulate.
			failedTimestamps = 0;
		}

		private void UpdateUserDataFail(PlayFab.PlayFabError error)
		{
			Debug.Log("MultipleLoginDetection - UpdateUserData failed. Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);

			TimestampFailed();
		}

		private void StartTimestamping()
		{
			if (!timestamping)
			{
				timestamping = true;

				Debug.Log("MultipleLoginDetection - StartTimestamping - Timestamping started");

				StartCoroutine(TimestampingCoroutine());
			}
		}

		private IEnumerator TimestampingCoroutine()
		{
			while (timestamping)
			{
				yield return new WaitForSeconds(timestampingInterval);

				// Checked again after the wait because MarkPlayerAsLoggedOut may have cleared the
				// flag meanwhile.
				if (!timestamping)
				{
					yield break;
				}

				Debug.Log("MultipleLoginDetection - TimestampingCoroutine - Making timestamp NOW");

				// Each tick fetches a fresh server time before saving; its StartTimestamping call
				// does nothing while this loop runs.
				MarkPlayerAsLoggedIn();
			}
		}

		private void TimestampFailed()
		{
			failedTimestamps++;

			Debug.Log("MultipleLoginDetection - TimestampFailed - Failed timestamps: " + failedTimestamps + ", Max failures allowed: " + maxNumberOfFailedTimestampsAllowed);

			if (failedTimestamps > maxNumberOfFailedTimestampsAllowed)
			{
				Debug.Log("MultipleLoginDetection - TimestampFailed - Too many timestamp failures. PlayFabError triggered.");

				Lantelin.TriggerPlayFabError();
			}
		}


		// LOGIN VALIDATION


		public void ValidateLogin(Action<bool> OnLoginValidatedAction)
		{
			// Callers are queued, and the first reply answers and clears every caller queued so
			// far, so a later reply may find the list empty.
			onValidatedActions.Add(OnLoginValidatedAction);

			DoLoginValidation();
		}

		private void DoLoginValidation()
		{
			PlayFab.ClientModels.GetUserDataRequest request = new PlayFab.ClientModels.GetUserDataRequest();

			// Only the device id key is fetched; validation ignores the timestamp.
			request.Keys = new List<string>();
			request.Keys.Add(LoggedDeviceIDKey);

			PlayFab.PlayFabClientAPI.GetUserData(request, UserDataReceivedValidation, UserDataFailedValidation);
		}

		private void UserDataReceivedValidation(GetUserDataResult result)
		{
			if (result.Data.ContainsKey(LoggedDeviceIDKey))
			{
				loggedDeviceID = result.Data[LoggedDeviceIDKey].Value;

				Debug.Log("MultipleLoginDetection - UserDataReceivedValidation - User data loaded - '" + LoggedDeviceIDKey + "' = " + loggedDeviceID);
			}
			else
			{
				loggedDeviceID = string.Empty;

				Debug.Log("MultipleLoginDetection - UserDataReceivedValidation - Can not find '" + LoggedDeviceIDKey + "' in User data. Using: " + loggedDeviceID);
			}

			bool loginValidated = DoesDeviceIDPass();

			Debug.Log("MultipleLoginDetection - UserDataReceivedValidation - loggedDeviceID:" + loggedDeviceID + ", myDeviceID:" + SystemInfo.deviceUniqueIdentifier + ", LoginValid:" + loginValidated);

			foreach (Action<bool> item in onValidatedActions)
			{
				item(loginValidated);
			}

			onValidatedActions.Clear();
		}

		private void UserDataFailedValidation(PlayFabError error)
		{
			Debug.Log("MultipleLoginDetection - UserDataFailedValidation - Failed to get user data. Error: " + error.Error.ToString() + ", message: " + error.ErrorMessage);

			foreach (Action<bool> item in onValidatedActions)
			{
				// A failed lookup answers every queued caller with false.
				item(false);
			}

			onValidatedActions.Clear();
		}
	}
}
