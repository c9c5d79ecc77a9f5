/*
 * Loads saved achievement state from PlayFab user data into each configured achievement. For every
 * achievement it looks up three keys and applies only those present, so a key that is absent
 * leaves that part of the achievement untouched.
 */
namespace BrivaVia
{
    using System;
    using PlayFab.ClientModels;
    using UnityEngine;

    public class AchievementManager : MonoBehaviour, IPlayFabLoginParticipantUser
    {
        public AbstractAchievement[] Achievements;

        #region IPlayFabLoginParticipantUser
        public void UserDataReceived(GetUserDataResult result)
        {
            foreach (var a in Achievements)
            {
                // Int32.Parse and Boolean.Parse throw on text they cannot read, so one malformed
                // stored value stops the loop for every later achievement.
                if (result.Data.ContainsKey(a.Key_CurrTier))
                    a._SetCurrTier(Int32.Parse(result.Data[a.Key_CurrTier].Value));
                if (result.Data.ContainsKey(a.Key_CurrTierClaimed))
                    a._SetCurrTierClaimed(Boolean.Parse(result.Data[a.Key_CurrTierClaimed].Value));
                // The compressed form is applied last for each achievement, after the separate
                // tier and claimed values.
                if (result.Data.ContainsKey(a.Key_Compressed))
                    a._DeserializeCompressedAchievement(result.Data[a.Key_Compressed].Value);
            }
        }
        #endregion
    }
}
