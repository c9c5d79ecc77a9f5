using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// A bool kept in the player's PlayFab user data under its name; false until set.
	/// </summary>
	public class PFVariable_Bool
	{
		private readonly string name;
		private bool value;

		private PFVariable_Bool(string name)
		{
			this.name = name;
		}

		public static PFVariable_Bool FromName(string name)
		{
			return new PFVariable_Bool(name);
		}

		public void UserDataReceived(GetUserDataResult result)
		{
			value = result.Data.ContainsKey(name) && bool.Parse(result.Data[name].Value);
		}

		/// <summary>
		/// The value last received or set, without asking the server.
		/// </summary>
		public bool GetValueSoft()
		{
			return value;
		}

		public void SetValue(bool value)
		{
			this.value = value;

			UpdateUserDataRequest request = new UpdateUserDataRequest();
			request.Data = new Dictionary<string, string>();
			request.Data.Add(name, "" + value);
			request.Permission = UserDataPermission.Public;

			PlayFabClientAPI.UpdateUserData(request, UserDataUpdated, UserDataUpdateFailed);
		}

		private void UserDataUpdated(UpdateUserDataResult result)
		{
		}

		private void UserDataUpdateFailed(PlayFabError error)
		{
			Debug.Log("PFVariable_Bool '" + name + "' - UpdateUserData failed. Error: " + error.Error + ", Message: " + error.ErrorMessage);
		}
	}
}
