/*
 * Each PlayFab callback starts the next request, so the steps form one chain, and every result is
 * handed out by interface type to a participant list rebuilt at the start of Login. Detection
 * participants write their verdicts through event handlers into a fresh LOGIN_STAUS, and that
 * object is what the success event receives. A failed fetch or a missing server time ends the
 * chain through OnLoginFailEvent, while a banned account raises OnAccountBannedEvent instead.
 */
using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// Logs the player in with this device's id, then fetches title data, user data, inventory and
	/// server time in that order and hands each result to every participant: those in the scene and
	/// those added by hand, each once. Success reports the multiple-login, version and soft-ban
	/// verdicts; the caller decides what they mean.
	/// </summary>
	public class PlayFabLogin : MonoBehaviour
	{
		/// <summary>
		/// Asked to check the player once the login has succeeded; it answers through its own events.
		/// </summary>
		public BehaviouralMonitor BehaviouralMonitor { get; set; }

		public event Action<LOGIN_STAUS> OnLoginSuccessEvent;
		public event Action<string> OnLoginFailEvent;
		public event Action<string> OnAccountBannedEvent;

		/// <summary>
		/// Participants added by hand are kept across logins, while participants is rebuilt from
		/// them and from the scene on every Login.
		/// </summary>
		private readonly List<object> addedParticipants = new List<object>();
		private List<object> participants = new List<object>();
		private LOGIN_STAUS status;

		public void AddLoginParticipantInventory(IPlayFabLoginParticipantInventory participant)
		{
			AddOnce(addedParticipants, participant);
		}

		public void AddLoginParticipantUser(IPlayFabLoginParticipantUser participant)
		{
			AddOnce(addedParticipants, participant);
		}

		public void Login()
		{
			participants = new List<object>();
			// FindObjectsOfType returns only active objects, so an inactive participant takes part
			// only if it was added by hand.
			foreach (MonoBehaviour behaviour in FindObjectsOfType<MonoBehaviour>())
			{
				if (behaviour is IPlayFabLoginParticipantUser || behaviour is IPlayFabLoginParticipantInventory
					|| behaviour is IPlayFabLoginParticipantTitle || behaviour is IPlayFabLoginParticipantServerTime)
				{
					AddOnce(participants, behaviour);
				}
			}
			foreach (object participant in addedParticipants)
			{
				AddOnce(participants, participant);
			}
			// The hub's offers are kept in user data.
			AddOnce(participants, Hub.Root);

			// A new status each time starts every verdict at its passing default, so a check that
			// never reports counts as passed.
			status = new LOGIN_STAUS();
			foreach (object participant in participants)
			{
				MultipleLoginDetection multipleLogin = participant as MultipleLoginDetection;
				if (multipleLogin != null)
				{
					multipleLogin.Reset();
					// Removing a handler before adding it keeps exactly one subscription when
					// Login runs again on the same component.
					multipleLogin.OnMultipleLoginPassed -= MultipleLoginPassed;
					multipleLogin.OnMultipleLoginPassed += MultipleLoginPassed;
					multipleLogin.OnMultipleLoginDetected -= MultipleLoginDetected;
					multipleLogin.OnMultipleLoginDetected += MultipleLoginDetected;
				}

				VersionDetection version = participant as VersionDetection;
				if (version != null)
				{
					version.OnVersionPassed -= VersionPassed;
					version.OnVersionPassed += VersionPassed;
					version.OnVersionFailed -= VersionFailed;
					version.OnVersionFailed += VersionFailed;
				}

				SoftBanDetection softBan = participant as SoftBanDetection;
				if (softBan != null)
				{
					softBan.SoftBannedEvent -= SoftBanned;
					softBan.SoftBannedEvent += SoftBanned;
				}
			}

			LoginWithAndroidDeviceIDRequest request = new LoginWithAndroidDeviceIDRequest();
			// The Unity device identifier serves as the Android device id, and CreateAccount makes
			// the first login on a device create a new player.
			request.AndroidDeviceId = SystemInfo.deviceUniqueIdentifier;
			request.CreateAccount = true;

			PlayFabClientAPI.LoginWithAndroidDeviceID(request, LoggedIn, LoginFailed);
		}

		private static void AddOnce(List<object> list, object participant)
		{
			if (!list.Contains(participant))
				list.Add(participant);
		}

		private void MultipleLoginPassed() { status.MULTIPLE_LOGIN_DETECTION_OK = true; }
		private void MultipleLoginDetected() { status.MULTIPLE_LOGIN_DETECTION_OK = false; }
		private void VersionPassed() { status.VERSION_OK = true; }
		private void VersionFailed() { status.VERSION_OK = false; }
		private void SoftBanned(bool softBanned) { status.SOFT_BANNED = softBanned; }

		private void LoginFailed(PlayFabError error)
		{
			Debug.Log("PlayFabLogin - Login failed. Error: " + error.Error + ", Message: " + error.ErrorMessage);

			// A ban is reported only through OnAccountBannedEvent and never as an ordinary login
			// failure.
			if (error.Error == PlayFabErrorCode.AccountBanned)
			{
				if (OnAccountBannedEvent != null)
					OnAccountBannedEvent(error.ErrorMessage);
			}
			else
			{
				Fail(error.ErrorMessage);
			}
		}

		private void Fail(string message)
		{
			if (OnLoginFailEvent != null)
				OnLoginFailEvent(message);
		}

		private void FetchFailed(PlayFabError error)
		{
			Debug.Log("PlayFabLogin - Loading player data failed. Error: " + error.Error + ", Message: " + error.ErrorMessage);
			Fail(error.ErrorMessage);
		}

		private void LoggedIn(LoginResult result)
		{
			Debug.Log("PlayFabLogin - Logged in. PlayFabId: " + result.PlayFabId);

			GetTitleDataRequest request = new GetTitleDataRequest();
			request.Keys = new List<string>();
			// Keys from all title participants go into one request, so a single call serves all of
			// them.
			foreach (object participant in participants)
			{
				IPlayFabLoginParticipantTitle title = participant as IPlayFabLoginParticipantTitle;
				if (title != null)
					request.Keys.AddRange(title.GetTitleDataKeys());
			}

			PlayFabClientAPI.GetTitleData(request, TitleDataReceived, FetchFailed);
		}

		private void TitleDataReceived(GetTitleDataResult result)
		{
			foreach (object participant in participants)
			{
				IPlayFabLoginParticipantTitle title = participant as IPlayFabLoginParticipantTitle;
				if (title != null)
					title.TitleDataReceived(result);
			}

			// No keys: all of the player's data.
			PlayFabClientAPI.GetUserData(new GetUserDataRequest(), UserDataReceived, FetchFailed);
		}

		private void UserDataReceived(GetUserDataResult result)
		{
			foreach (object participant in participants)
			{
				IPlayFabLoginParticipantUser user = participant as IPlayFabLoginParticipantUser;
				if (user != null)
					user.UserDataReceived(result);
			}

			PlayFabClientAPI.GetUserInventory(new GetUserInventoryRequest(), InventoryReceived, FetchFailed);
		}

		private void InventoryReceived(GetUserInventoryResult result)
		{
			foreach (object participant in participants)
			{
				IPlayFabLoginParticipantInventory inventory = participant as IPlayFabLoginParticipantInventory;
				if (inventory != null)
					inventory.InventoryReceived(result);
			}

			// The reply comes from the scene's PlayFabServerTime; a null value ends the login as
			// failed.
			Hub.ServerTime.GetServerTime(ServerTimeReceived);
		}

		private void ServerTimeReceived(DateTime? serverTime)
		{
			if (serverTime == null)
			{
				// Participants that already received title, user or inventory data keep it; only
				// the server time, the success event and the behaviour check are skipped.
				Fail("Can not acquire server time.");
				return;
			}

			foreach (object participant in participants)
			{
				IPlayFabLoginParticipantServerTime time = participant as IPlayFabLoginParticipantServerTime;
				if (time != null)
					time.ServerTimeReceived(serverTime.Value);
			}

			// The status passed here holds the verdicts reported up to this point.
			if (OnLoginSuccessEvent != null)
				OnLoginSuccessEvent(status);

			// Runs only after the success event, and is skipped when no monitor was assigned.
			if (BehaviouralMonitor != null)
				BehaviouralMonitor.CheckPlayerBehaviour();
		}
	}
}
