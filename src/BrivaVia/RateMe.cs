using PlayFab.ClientModels;
namespace BrivaVia {
  using System;
  using System.Collections.Generic;
  using PlayFab;
  using UnityEngine;

  // Using to Open Url to AppStore, GooglePlay and otherplatforms

  public class RateMe : MonoBehaviour {
    private Action<bool> OnAlreadyRatedAction;
    public string iOS_link = "itms://itunes.apple.com/app/cardstone/id950265375";
    public string GooglePlay_link = "market://details?id=com.brivavia.HS";

    /// <summary>
    /// Returns the availability of this module.
    /// </summary>
    public bool IsRateMeAvailable {
      get {
        // GetLink always returns GooglePlay_link, so availability depends only on that field being
        // non-empty.
        return !String.IsNullOrEmpty(GetLink());
      }
    }

    public void OpenRateMe() {
      // Marks the game as rated and grants 50 gems before the store opens, so the reward does not
      // depend on an actual rating. The save is asynchronous, and a failure is not reported.
      SetAlreadyRated(true);
      Skorepina.Currency.Gems.AddCurrency(50, null);
      GUIManagerCM.instance.AddEffect(50, EncounterReward.REWARD_TYPE.VC_GEMS, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
      GUIManagerCM.instance.ShowRewardsEffect();
      Application.OpenURL(GetLink());
    }

    public void TryShowRateMe() {
      if (IsRateMeAvailable) {
        GetAlreadyRated(AlreadyRatedCallback);
      }
    }

    public void AlreadyRatedCallback(bool alreadyRated) {
      // Called with true on a read error as well, so the window stays hidden when the flag cannot
      // be read.
      Debug.Log("Tak se vratil vysledek z AlreadyRated : " + alreadyRated);

      if (!alreadyRated) {
        GUIManagerCM.instance.RateMeWindow.SetActive(true);
      }
    }

    /// <summary>
    /// Returns the link to cardstone :)
    /// </summary>
    /// <returns>The link.</returns>
    private string GetLink() {
      return GooglePlay_link;
    }

    /// <summary>
    /// Gets if player already rated this game
    /// </summary>
    /// <param name="onComplete">Called with true if player rated</param>
    public void GetAlreadyRated(Action<bool> onComplete) {
      // Only the latest onComplete is kept; overlapping calls all report to it.
      OnAlreadyRatedAction = onComplete;
      PlayFabClientAPI.GetUserData(new GetUserDataRequest {Keys = new List<string> {"Skorepina_RateMe_AlreadyRated"}}, UserDataReceived, UserDataFailed);
    }

    private void UserDataReceived(GetUserDataResult result) {
      bool alreadyRated = false;
      if (result.Data.ContainsKey("Skorepina_RateMe_AlreadyRated")) {
        // bool.Parse ignores case, so it reads back the "True" or "False" written by
        // SetAlreadyRated and throws on other text.
        alreadyRated = bool.Parse(result.Data["Skorepina_RateMe_AlreadyRated"].Value);
      }

      if (OnAlreadyRatedAction != null) {
        OnAlreadyRatedAction(alreadyRated);
      }
    }

    private void UserDataFailed(PlayFabError error) {
      Debug.Log("Skorepina_RateMe - UserData failed. Error: " + error.Error + ", message: " + error.ErrorMessage);
      if (OnAlreadyRatedAction != null) {
        OnAlreadyRatedAction(true); // true, because if error, we wont display it
      }
    }

    /// <summary>
    /// Sets if is player already rated or not.
    /// </summary>
    /// <param name="alreadyRated">If set to <c>true</c> already rated.</param>
    public void SetAlreadyRated(bool alreadyRated) {
      UpdateUserDataRequest updateUserDataRequest = new UpdateUserDataRequest();
      updateUserDataRequest.Data = new Dictionary<string, string>();
      // String concatenation writes "True" or "False".
      updateUserDataRequest.Data.Add("Skorepina_RateMe_AlreadyRated", "" + alreadyRated);
      updateUserDataRequest.Permission = UserDataPermission.Public;
      PlayFabClientAPI.UpdateUserData(updateUserDataRequest, UserDataUpdated, UserDataUpdateFailed);
    }

    private void UserDataUpdated(UpdateUserDataResult result) {
    }

    private void UserDataUpdateFailed(PlayFabError error) {
    }
  }
}
