/*
 * Links the signed-in PlayFab account to Facebook and answers whether it is already linked.
 * IsFacebookLinked first trusts the cached fbAlreadyLinked variable, then asks PlayFab for account
 * info when a Facebook session exists. LinkFacebook reuses that check, logs in to Facebook if
 * needed, then sends the Facebook access token to PlayFab and reports through the three events.
 * UserDataReceived must run before either public method, because it is where var_AlreadyLinked is
 * assigned.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia
{
	public class AccountLinker_Facebook : MonoBehaviour, IPlayFabLoginParticipantUser
	{
		public event Action OnLinkSuccessEvent;
		public event Action<string> OnLinkFailEvent;
		public event Action OnAlreadyLinkedEvent;

		/// <summary>
		/// Holds only the latest caller's callback, so a second IsFacebookLinked call made before
		/// PlayFab replies replaces the first, and only the second caller is answered.
		/// </summary>
		private Action<bool> onFacebookLinkedResult;

		private PFVariable_Bool var_AlreadyLinked;

		/// <summary>
		/// Answers true at once from the cache, false at once when Facebook is not logged in, and
		/// otherwise later, through GetAccountInfoSuccess or GetAccountInfoFail.
		/// </summary>
		public void IsFacebookLinked(Action<bool> OnResult)
		{
			onFacebookLinkedResult = OnResult;

			Debug.Log("Facebook Linker - Var_AlreadyLinked : " + var_AlreadyLinked.GetValueSoft());

			if (var_AlreadyLinked.GetValueSoft())
			{
				if (onFacebookLinkedResult != null)
				{
					onFacebookLinkedResult(true);
				}
			}
			else
			{
				Debug.Log("Facebook Linker - IsFacebookLinked() - FB.IsLoggedIn: " + FB.IsLoggedIn);

				if (FB.IsLoggedIn)
				{
					GetPFAccountInfo();
				}
				else
				{
					if (onFacebookLinkedResult != null)
					{
						onFacebookLinkedResult(false);
					}
				}
			}
		}

		private void GetPFAccountInfo()
		{
			PlayFab.ClientModels.GetAccountInfoRequest request = new PlayFab.ClientModels.GetAccountInfoRequest();

			PlayFabClientAPI.GetAccountInfo(request, GetAccountInfoSuccess, GetAccountInfoFail);
		}

		private void GetAccountInfoSuccess(GetAccountInfoResult result)
		{
			// A non-null FacebookInfo means a Facebook identity is attached; the answer is cached
			// so later checks can skip this request.
			bool linked = result.AccountInfo.FacebookInfo != null;

			Debug.Log("Facebook Linker - GetAccountInfoSuccess() - fbLinked=" + linked);

			var_AlreadyLinked.SetValue(linked);

			if (onFacebookLinkedResult != null)
			{
				onFacebookLinkedResult(linked);
			}
		}

		/// <summary>
		/// A failed lookup is reported as not linked, so LinkFacebook goes on to attempt the link.
		/// </summary>
		private void GetAccountInfoFail(PlayFabError error)
		{
			Debug.Log("Facebook Linker - GetAccountInfoFail() - Error: " + error.ErrorMessage);

			if (onFacebookLinkedResult != null)
			{
				onFacebookLinkedResult(false);
			}
		}

		public void LinkFacebook()
		{
			IsFacebookLinked(IsFacebookLinkedHandler);
		}

		private void IsFacebookLinkedHandler(bool linked)
		{
			Debug.Log("Facebook Linker - IsFacebookLinkedHandler() - linked: " + linked);

			if (linked || var_AlreadyLinked.GetValueSoft())
			{
				if (OnAlreadyLinkedEvent != null)
				{
					OnAlreadyLinkedEvent();
				}
			}
			else
			{
				Debug.Log("Facebook Linker - IsFacebookLinkedHandler() - FB.IsLoggedIn: " + FB.IsLoggedIn);

				if (FB.IsLoggedIn)
				{
					LinkFB();
				}
				else
				{
					// Read permissions are requested only when no Facebook session exists;
					// LoginResultFB handles the outcome.
					List<string> permissions = new List<string>() { "public_profile", "email", "user_friends" };

					FB.LogInWithReadPermissions(permissions, LoginResultFB);
				}
			}
		}

		private void LoginResultFB(ILoginResult result)
		{
			// Success needs both an empty error and an active session afterwards; either failing
			// raises OnLinkFailEvent.
			if (string.IsNullOrEmpty(result.Error))
			{
				Debug.Log("Facebook Linker - LoginResultFB() - FB.IsLoggedIn: " + FB.IsLoggedIn);

				if (FB.IsLoggedIn)
				{
					LinkFB();
				}
				else
				{
					if (OnLinkFailEvent != null)
					{
						OnLinkFailEvent("Facebook not logged in.");
					}
				}
			}
			else
			{
				if (OnLinkFailEvent != null)
				{
					OnLinkFailEvent("Facebook login failed! Error: " + result.Error);
				}
			}
		}

		private void LinkFB()
		{
			PlayFab.ClientModels.LinkFacebookAccountRequest request = new PlayFab.ClientModels.LinkFacebookAccountRequest();

			// The current Facebook session's token, present because LinkFB is only reached after
			// FB.IsLoggedIn was true.
			request.AccessToken = Facebook.Unity.AccessToken.CurrentAccessToken.TokenString;

			PlayFabClientAPI.LinkFacebookAccount(request, LinkFBSuccess, LinkFBFail);
		}

		private void LinkFBSuccess(LinkFacebookAccountResult result)
		{
			Debug.Log("Facebook Linker - LinkFBSuccess()");

			// Caches the link so later IsFacebookLinked calls answer true without a request.
			var_AlreadyLinked.SetValue(true);

			if (OnLinkSuccessEvent != null)
			{
				OnLinkSuccessEvent();
			}
		}

		private void LinkFBFail(PlayFabError error)
		{
			Debug.Log("Facebook Linker - LinkFBFail() - Error: " + error.Error.ToString() + ", ErrorMessage: " + error.ErrorMessage);

			// Error codes 1011 and 1012 are both reported as already linked rather than as
			// failure; any other code forwards PlayFab's message to OnLinkFailEvent.
			if ((int)error.Error == 1011)
			{
				if (OnAlreadyLinkedEvent != null)
				{
					OnAlreadyLinkedEvent();
				}
			}
			else if ((int)error.Error == 1012)
			{
				if (OnAlreadyLinkedEvent != null)
				{
					OnAlreadyLinkedEvent();
				}
			}
			else
			{
				if (OnLinkFailEvent != null)
				{
					OnLinkFailEvent(error.ErrorMessage);
				}
			}
		}

		public void UserDataReceived(GetUserDataResult result)
		{
			// Creates the variable for the fbAlreadyLinked key on every call and loads its value
			// from the received user data.
			var_AlreadyLinked = PFVariable_Bool.FromName("fbAlreadyLinked");

			var_AlreadyLinked.UserDataReceived(result);
		}
	}
}
