/*
 * Tracks the player's position on a run of daily rewards and the last reward they claimed, and
 * stores both in PlayFab user data. A reward must be claimed with ClaimCurrentReward before
 * SetNextDay will advance the position, so unclaimed days do not move it forward. When cyclic is
 * set, reaching rewardPathLength wraps back to the start with nothing claimed. UserDataReceived
 * restores both values by writing the fields directly, so loading does not trigger a save, and
 * then raises the change and loaded events.
 */
namespace BrivaVia {
  using System;
  using System.Collections.Generic;
  using CodeStage.AntiCheat.ObscuredTypes;
  using PlayFab;
  using PlayFab.ClientModels;
  using UnityEngine;

  public class DailyRewardPath : MonoBehaviour, IPlayFabLoginParticipantUser {
    public bool cyclic;
    public int rewardPathLength = 30;
    private ObscuredInt currentReward = 0;

    public int CurrentReward {
      get { return currentReward; }
      // Saving and the change event happen only when the value really changes, so setting the same
      // number again costs no PlayFab request.
      private set {
        if (currentReward != value) {
          currentReward = value;
          Save();
          if (CurrentRewardChangedEvent != null) {
            CurrentRewardChangedEvent();
          }
        }
      }
    }

    /// <summary>
    /// -1 means nothing is claimed yet. Every index up to and including this value counts as
    /// claimed.
    /// </summary>
    private ObscuredInt lastRewardClaimed = -1;

    public bool CurrentRewardClaimed {
      get { return lastRewardClaimed == CurrentReward; }
    }

    public event Action CurrentRewardClaimedEvent;
    public event Action CurrentRewardChangedEvent;
    public event Action DailyRewardPathLoaded;

    public void SetNextDay() {
      if (CurrentRewardClaimed) {
        // For example, if current is 3 and 3 was claimed, current becomes 4. If 3 was not claimed,
        // the position stays at 3.
        ++CurrentReward;
      }
      // With rewardPathLength 30, moving from 29 to 30 resets to 0. A non-cyclic path keeps
      // counting past the end.
      if (cyclic && CurrentReward >= rewardPathLength) {
        ResetPath();
      }
    }

    private void ResetPath() {
      lastRewardClaimed = -1;
      CurrentReward = 0;
      // This save is still needed when CurrentReward was already 0, because the setter then skips
      // saving and the reset of lastRewardClaimed would otherwise not be stored.
      Save();
    }

    public void ClaimCurrentReward() {
      if (!CurrentRewardClaimed) {
        // lastRewardClaimed is a plain field with no setter logic, so it is saved explicitly on
        // the next line.
        lastRewardClaimed = CurrentReward;
        Save();
        if (CurrentRewardClaimedEvent != null) {
          CurrentRewardClaimedEvent();
        }
      }
    }

    public bool IsRewardClaimed(int rewardIndex) {
      // With lastRewardClaimed at 4, indices 0 to 4 report claimed and 5 upward report unclaimed.
      return rewardIndex <= lastRewardClaimed;
    }

    public bool IsRewardClaimable(int rewardIndex) {
      return rewardIndex == CurrentReward && !IsRewardClaimed(rewardIndex);
    }

    private void Save() {
      UpdateUserDataRequest updateUserDataRequest = new UpdateUserDataRequest();
      updateUserDataRequest.Data = new Dictionary<string, string>();
      updateUserDataRequest.Data.Add("SignUp_DailyRewardPath_currentReward", "" + CurrentReward);
      updateUserDataRequest.Data.Add("SignUp_DailyRewardPath_lastRewardClaimed", "" + lastRewardClaimed);
      updateUserDataRequest.Permission = UserDataPermission.Public;

      // The busy flag stays raised until one of the two callbacks below lowers it, on success or
      // failure.
      Skorepina.TriggerIsBusy(true);
      PlayFabClientAPI.UpdateUserData(updateUserDataRequest, UserDataUpdated, UserDataUpdateFailed);
    }

    private void UserDataUpdated(UpdateUserDataResult result) {
      Skorepina.TriggerIsBusy(false);
    }

    private void UserDataUpdateFailed(PlayFabError error) {
      Skorepina.TriggerIsBusy(false);
      Skorepina.TriggerPlayFabError();
    }

    public void UserDataReceived(GetUserDataResult result) {
      if (result.Data.ContainsKey("SignUp_DailyRewardPath_currentReward")) {
        // int.Parse throws if the stored value is not a whole number.
        currentReward = int.Parse(result.Data["SignUp_DailyRewardPath_currentReward"].Value);
      }

      if (result.Data.ContainsKey("SignUp_DailyRewardPath_lastRewardClaimed")) {
        lastRewardClaimed = int.Parse(result.Data["SignUp_DailyRewardPath_lastRewardClaimed"].Value);
      }

      if (CurrentRewardChangedEvent != null) {
        CurrentRewardChangedEvent();
      }
      if (DailyRewardPathLoaded != null) {
        DailyRewardPathLoaded();
      }
    }
  }
}
