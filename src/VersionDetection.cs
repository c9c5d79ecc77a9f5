/*
 * Compares this build's version number with a minimum version held in PlayFab title data and
 * raises a pass or fail callback. It can also upload the build's version to the player's public
 * user data. Both the iOS and Android keys are requested, but only the Android value decides the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayFab;
using PlayFab.ClientModels;
using BrivaVia;
using UnityEngine;


public class VersionDetection : MonoBehaviour, IPlayFabLoginParticipantTitle
{
    public Action OnVersionPassed;
    public Action OnVersionFailed;

    public float version = 1.00f;

    public string ServerVersionKey_iOS = "version_iOS";
    public string ServerVersionKey_Android = "version_Android";
    public string ServerVersionKey_Current = "currentVersion";

    public List<string> GetTitleDataKeys()
    {
        return new List<string>
        {
           ServerVersionKey_iOS, ServerVersionKey_Android
        };
    }

    public void TitleDataReceived(GetTitleDataResult result)
    {
        float serverVersion = 0;

        // Throws if the Android key is absent or not a number; the invariant culture makes "1.05"
        // parse the same way under any device locale.
        serverVersion = float.Parse(result.Data[ServerVersionKey_Android], CultureInfo.InvariantCulture);
       
        // Equal versions pass: a build version of 1.00 against a server value of 1.00 calls
        // OnVersionPassed, and against 1.01 calls OnVersionFailed.
        if(version >= serverVersion)
        {
            if(OnVersionPassed != null)
            {
                OnVersionPassed();
            }
        }
        else
        {
            if (OnVersionFailed != null)
            {
                OnVersionFailed();
            }
        }
    }

    public void UploadCurrentVersion()
    {
        var request = new UpdateUserDataRequest();
        request.Data = new Dictionary<string, string>();

        request.Data.Add(ServerVersionKey_Current, "" + version);
        request.Permission = UserDataPermission.Public;

        PlayFabClientAPI.UpdateUserData(request,
           UpdateUserDataSuccess,
           UpdateUserDataFail);
    }

    void UpdateUserDataSuccess(UpdateUserDataResult result)
    {
    }

    void UpdateUserDataFail(PlayFabError error)
    {
        Debug.Log("VersionDetection - UpdateUserData failed. Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
    }
}
