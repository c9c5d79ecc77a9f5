/*
 * Redeems a code against PlayFab in three chained asynchronous calls: it reads the code's reward
 * from title data, checks the player's user data for the used marker, then writes that marker and
 * reports the reward. Each call is made from the previous call's success callback, and any PlayFab
 * error goes through Failed to onFailed.
 */
using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// Redeems a code once per player. Title data "Code_&lt;code&gt;" holds the reward as
	/// "&lt;type&gt;:&lt;amount&gt;"; user data "Code_&lt;code&gt;_used" marks it used.
	/// </summary>
	public class CodeRedeemer : MonoBehaviour
	{
		public void Redeem(string code, Action<int, int> onRedeemed, Action<string> onFailed)
		{
			// Trimming makes " ABC " and "ABC" share the same keys, but letter case is kept.
			string titleKey = "Code_" + code.Trim();
			string usedKey = titleKey + "_used";

			PlayFabClientAPI.GetTitleData(new GetTitleDataRequest { Keys = new List<string> { titleKey } }, titleResult =>
			{
				if (!titleResult.Data.ContainsKey(titleKey))
				{
					onFailed("Invalid code.");
					return;
				}

				// A value of "3:100" gives type 3 and amount 100.
				string[] reward = titleResult.Data[titleKey].Split(':');
				int type = int.Parse(reward[0]);
				int amount = int.Parse(reward[1]);

				PlayFabClientAPI.GetUserData(new GetUserDataRequest { Keys = new List<string> { usedKey } }, userResult =>
				{
					if (userResult.Data.ContainsKey(usedKey))
					{
						onFailed("Code already used.");
						return;
					}

					UpdateUserDataRequest request = new UpdateUserDataRequest();
					request.Data = new Dictionary<string, string>();
					// This stores "True"; only the key's presence is checked when redeeming.
					request.Data.Add(usedKey, "" + true);
					request.Permission = UserDataPermission.Public;

					// onRedeemed fires only after the used marker has been written.
					PlayFabClientAPI.UpdateUserData(request, updated => onRedeemed(type, amount), error => Failed(error, onFailed));
				}, error => Failed(error, onFailed));
			}, error => Failed(error, onFailed));
		}

		private void Failed(PlayFabError error, Action<string> onFailed)
		{
			Debug.Log("CodeRedeemer - Error: " + error.Error + ", Message: " + error.ErrorMessage);
			onFailed(error.ErrorMessage);
		}
	}
}
