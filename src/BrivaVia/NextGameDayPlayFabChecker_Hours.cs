/*
 * Decides from server time when a new game day has begun, where a game day is a block of
 * gameDayHours hours (6 by default) aligned to midnight, and stores the next block boundary in
 * PlayFab user data. Three flags form a gate: the hours from title data, the stored boundary from
 * user data, and a fresh server time. The check runs only once all three are set, whichever
 * arrives last. When server time is past nextGameDay, the boundary moves to the end of the current
 * block, is saved, and the callback gets true. OngoingChecker polls every second using the
 * estimated soft server time and asks the server again once the countdown reaches zero.
 */
namespace BrivaVia {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using CodeStage.AntiCheat.ObscuredTypes;
  using PlayFab;
  using PlayFab.ClientModels;
  using UnityEngine;

  public class NextGameDayPlayFabChecker_Hours : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser {
    private OngoingChecker oChecker;
    public string gameDayHours_TitleData = "GameDayHours";
    private int gameDayHours = 6;

    /// <summary>
    /// Starting at MinValue means the first check counts as a new game day when no boundary has
    /// been stored yet.
    /// </summary>
    public DateTime nextGameDay = DateTime.MinValue;

    private DateTime serverNow;
    /// <summary>
    /// Only one callback is held, so a later CheckNewGameDayNow replaces one still waiting on
    /// server time.
    /// </summary>
    private Action<bool> OnCheckNewGameDayAction;

    private bool serverNowKey = false;
    private bool loadGameDayHoursKey = false;
    private bool loadNextGameDayKey = false;

    private string NextDayKey {
      // The game object's name is part of the key, so checkers on differently named objects keep
      // separate boundaries.
      get { return "NextGameDayPlayFabChecker_Hours_" + gameObject.name + "_nextGameDay"; }
    }

    public OngoingChecker Checker {
      get {
        if (oChecker == null) {
          oChecker = new OngoingChecker(this);
        }
        return oChecker;
      }
    }

    public class OngoingChecker {
      private NextGameDayPlayFabChecker_Hours nextGameDayChecker;
      private bool running;

      public OngoingChecker(NextGameDayPlayFabChecker_Hours nextGameDayChecker) {
        this.nextGameDayChecker = nextGameDayChecker;
      }

      public event Action NewGameDayStartedEvent;

      public void StartOngoingCheck() {
        if (!running) {
          running = true;
          // An immediate check is made first, then the coroutine polls, running on the owning
          // component.
          nextGameDayChecker.CheckNewGameDayNow(IsNewGameDayCheck);
          nextGameDayChecker.StartCoroutine(OngoingCheck());
        }
      }

      private IEnumerator OngoingCheck() {
        while (running) {
          // The result is -1 until all data has loaded, so no checks run before then. It becomes 0
          // once the soft time passes the boundary, and from then on a server check is requested
          // each second until one moves nextGameDay forward.
          if (nextGameDayChecker.GetSecondToNextGameDay() == 0) {
            nextGameDayChecker.CheckNewGameDayNow(IsNewGameDayCheck);
          }
          yield return new WaitForSeconds(1);
        }
      }

      private void IsNewGameDayCheck(bool isNewGameDay) {
        if (isNewGameDay) {
          if (NewGameDayStartedEvent != null) {
            NewGameDayStartedEvent();
          }
          else {
            Debug.LogWarning("Noone listens on NewGameDay!");
          }
        }
      }

      public void StopOngoingCheck() {
        // The coroutine ends when it next tests the loop condition, after the current one-second
        // wait.
        running = false;
      }
    }

    public void CheckNewGameDayNow(Action<bool> onCheckNewGameDayAction) {
      OnCheckNewGameDayAction = onCheckNewGameDayAction;
      GetServerTime();
    }

    private void TryPassGate_CheckNewGameDayNow() {
      if (loadGameDayHoursKey && loadNextGameDayKey && serverNowKey) {
        CheckNewGameDayNow();
      }
    }

    private void CheckNewGameDayNow() {
      // The comparison is strict, so a server time exactly equal to the boundary is not yet a new
      // day.
      bool isNewGameDay = DateTime.Compare(serverNow, nextGameDay) > 0;
      if (isNewGameDay) {
        // With 6-hour days and a server time of 14:37, the block started at 12:00, so the next
        // boundary is 18:00.
        nextGameDay = GetLatestGameDayStart(serverNow).Add(new TimeSpan(gameDayHours, 0, 0));
        Save();
      }
      if (OnCheckNewGameDayAction != null) {
        OnCheckNewGameDayAction(isNewGameDay);
      }
    }

    private DateTime GetLatestGameDayStart(DateTime serverNow) {
      // This only warns. With 5 hours, 24 % 5 is 4, and the last block of each day is 4 hours
      // long.
      if (24 % gameDayHours != 0) {
        Debug.LogWarning("GameDay length (" + gameDayHours + "h) is not whole fraction of a day(24h). Game days will not be calculated properly!");
      }

      // Integer division rounds the hour down to the block start. For example, 14 / 6 = 2 and 2 *
      // 6 = 12.
      int gameDayStartHour = (serverNow.Hour / gameDayHours) * gameDayHours;
      return new DateTime(serverNow.Year, serverNow.Month, serverNow.Day, gameDayStartHour, 0, 0);
    }

    public int GetSecondToNextGameDay() {
      if (loadGameDayHoursKey && loadNextGameDayKey && serverNowKey) {
        // This uses the local clock plus a stored offset and makes no server call.
        DateTime now = Skorepina.ServerTime.GetSoftServerTime();
        if (DateTime.Compare(now, nextGameDay) > 0) {
          return 0;
        }
        else {
          // The cast truncates, so 0.6 seconds left reads as 0.
          return (int) (nextGameDay.Subtract(now).TotalSeconds);
        }
      }
      else {
        return -1;
      }
    }

    private void Save() {
      UpdateUserDataRequest updateUserDataRequest = new UpdateUserDataRequest();
      updateUserDataRequest.Data = new Dictionary<string, string>();
      // ToBinary keeps the DateTime kind, and FromBinary in UserDataReceived reads it back.
      updateUserDataRequest.Data.Add(NextDayKey, "" + nextGameDay.ToBinary());
      updateUserDataRequest.Permission = UserDataPermission.Public;
      PlayFabClientAPI.UpdateUserData(updateUserDataRequest, UserDataUpdated, UserDataUpdateFailed);
    }

    private void UserDataUpdated(UpdateUserDataResult result) {
    }

    private void UserDataUpdateFailed(PlayFabError error) {
      Skorepina.TriggerPlayFabError();
    }

    private void GetServerTime() {
      serverNowKey = false;
      Skorepina.ServerTime.GetServerTime(OnServerTime);
    }

    /// <summary>
    /// A null time means the request failed, so the gate stays closed until the next server time
    /// arrives.
    /// </summary>
    private void OnServerTime(DateTime? serverTime) {
      if (serverTime != null) {
        serverNow = (DateTime) serverTime;
        serverNowKey = true;
        TryPassGate_CheckNewGameDayNow();
      }
      else {
        Debug.Log("NextGameDayPlayFabChecker_Hours - Can not acquire ServerTime");
        Skorepina.TriggerPlayFabError();
      }
    }

    #region PlayFab Login Callback

    public List<string> GetTitleDataKeys() {
      return new List<string> {gameDayHours_TitleData};
    }

    public void TitleDataReceived(GetTitleDataResult result) {
      if (result.Data.ContainsKey(gameDayHours_TitleData)) {
        // gameDayHours is later used as a divisor, so a stored 0 would throw
        // DivideByZeroException.
        gameDayHours = int.Parse(result.Data[gameDayHours_TitleData]);
      }

      // The flag is set even when the key is missing, so the default hours are used.
      loadGameDayHoursKey = true;
      TryPassGate_CheckNewGameDayNow();
    }

    public void UserDataReceived(GetUserDataResult result) {
      if (result.Data.ContainsKey(NextDayKey)) {
        nextGameDay = DateTime.FromBinary(long.Parse(result.Data[NextDayKey].Value));
      }

      // The flag is set even without a stored value, which leaves nextGameDay at MinValue.
      loadNextGameDayKey = true;
      TryPassGate_CheckNewGameDayNow();
    }

    #endregion
  }
}
