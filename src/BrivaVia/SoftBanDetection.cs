/*
 * Turns a soft-ban flag in the player's PlayFab user data into a true/false event, and can write
 * that flag back as public user data. Failed writes are logged and reported through
 * Skorepina.TriggerPlayFabError.
 */
using PlayFab;
using PlayFab.ClientModels;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BrivaVia
{
    public class SoftBanDetection : MonoBehaviour, IPlayFabLoginParticipantUser
    {
        public event Action<bool> SoftBannedEvent;

        private string SOFT_BAN_KEY = "SoftBan";

        public void UserDataReceived(GetUserDataResult result)
        {
            bool isSoftBanned = false;
            // A missing key counts as not banned, while a stored value other than "True" or
            // "False" (in any letter case) makes bool.Parse throw.
            if(result.Data.ContainsKey(SOFT_BAN_KEY))
            {
                isSoftBanned = bool.Parse(result.Data[SOFT_BAN_KEY].Value);
            }

            if(SoftBannedEvent != null)
            {
                SoftBannedEvent(isSoftBanned);
            }
        }

        public void SetSoftBan(bool softBanned)
        {
            var request = new UpdateUserDataRequest();
            request.Data = new Dictionary<string, string>();

            // The concatenation stores "True" or "False", which bool.Parse in UserDataReceived
            // reads back.
            request.Data.Add(SOFT_BAN_KEY, "" + softBanned);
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
            Debug.Log("SoftBanDetection - UpdateUserData failed. Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
            Skorepina.TriggerPlayFabError();
        }
    }
}
