// Stand-in for the old PlayFab SDK's PlayFabClientAPI: the callback calls the game makes, answered by the in-process title (Title.cs) on the next frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using PlayFab.ClientModels;
using PlayFab.Internal;
using UnityEngine;

namespace PlayFab
{
	public static class PlayFabClientAPI
	{
		/// <summary>Runs the call on the title now and hands the answer to a callback at the start of the next frame.</summary>
		static void Answer<T>(Action<T> resultCallback, Action<PlayFabError> errorCallback, Func<T> call)
		{
			T result = default(T);
			PlayFabError error = null;
			try
			{
				result = call();
				Title.Save();
			}
			catch (PlayFabException e) { error = e.ToError(); }
			// The title's state has already changed, and on success has been saved, before this
			// method returns. A second call made before the callback runs sees the first call's
			// effect. With the SDK, nothing changes until the HTTP request reaches the server.
			PlayerLoop.RunNextFrame(() =>
			{
				if (error == null) { if (resultCallback != null) resultCallback(result); }
				else if (errorCallback != null) errorCallback(error);
			});
		}

		/// <summary>Stand-in only (tests): forgets the loaded state and the log-in; the data folder's file is read again on the next call.</summary>
		internal static void ForgetState() { Title.Forget(); ServerClockAhead = TimeSpan.Zero; }

		/// <summary>Stand-in only (tests): how far the title's clock runs ahead of this machine's, i.e. time passed on the server.</summary>
		internal static TimeSpan ServerClockAhead;

		// ---- Log-in and accounts

		static LoginResult LogInWith(string kind, string id, bool? createAccount)
		{
			Title.Require(id, kind);
			string login = kind + ":" + id;
			Account a = Title.Where(x => x.Logins.Contains(login));
			if (a != null) return Title.SignIn(a);
			if (createAccount != true) throw new PlayFabException(PlayFabErrorCode.AccountNotFound, "User not found");
			a = Title.Create();
			a.Logins.Add(login);
			return Title.SignIn(a);
		}

		public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () => LogInWith("AndroidDeviceId", request.AndroidDeviceId, request.CreateAccount));
		}

		/// <summary>The logged-in player's account.</summary>
		public static void GetAccountInfo(GetAccountInfoRequest request, Action<GetAccountInfoResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () => new GetAccountInfoResult { AccountInfo = Title.Info(Title.Me) });
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				string name = request.DisplayName;
				if (name == null || name.Length < 3 || name.Length > 25)
					throw new PlayFabException(PlayFabErrorCode.InvalidParams, "DisplayName must be 3 to 25 characters.", "DisplayName");
				if (Title.Where(x => x != me && string.Equals(x.DisplayName, name, StringComparison.OrdinalIgnoreCase)) != null)
					throw new PlayFabException(PlayFabErrorCode.NameNotAvailable, "Name not available");
				me.DisplayName = name;
				return new UpdateUserTitleDisplayNameResult { DisplayName = name };
			});
		}

		public static void LinkFacebookAccount(LinkFacebookAccountRequest request, Action<LinkFacebookAccountResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				string facebookUser = request.AccessToken == null ? null : Facebook.Unity.FB.UserForToken(request.AccessToken);
				if (facebookUser == null) throw new PlayFabException(PlayFabErrorCode.InvalidFacebookToken, "Invalid Facebook access token");
				if (me.FacebookId != null) throw new PlayFabException(PlayFabErrorCode.AccountAlreadyLinked, "This player is already linked to a Facebook account");
				if (Title.Where(x => x.FacebookId == facebookUser) != null)
					throw new PlayFabException(PlayFabErrorCode.LinkedAccountAlreadyClaimed, "This Facebook account is already linked to another player");
				me.FacebookId = facebookUser;
				return new LinkFacebookAccountResult();
			});
		}

		/// <summary>
		/// PhotonApplicationId is ignored here, though the SDK call requires it. Each call replaces
		/// the stored token, so only the newest one passes IsPhotonToken.
		/// </summary>
		public static void GetPhotonAuthenticationToken(GetPhotonAuthenticationTokenRequest request, Action<GetPhotonAuthenticationTokenResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				me.PhotonToken = Guid.NewGuid().ToString("N");
				return new GetPhotonAuthenticationTokenResult { PhotonCustomAuthenticationToken = me.PhotonToken };
			});
		}

		// ---- User data, title data, news

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me, a = request.PlayFabId == null ? me : Title.Find(request.PlayFabId);
				return new GetUserDataResult { Data = Title.DataOf(a, request.Keys, a != me) };
			});
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				if (request.Data != null)
					foreach (KeyValuePair<string, string> d in request.Data)
					{
						if (d.Value == null) me.Data.Remove(d.Key);
						else me.Data[d.Key] = new UserDataRecord { Value = d.Value, Permission = request.Permission ?? UserDataPermission.Private };
					}
				return new UpdateUserDataResult();
			});
		}

		/// <summary>Legacy combined read; for another player only the account and the Public user data.</summary>
		public static void GetUserCombinedInfo(GetUserCombinedInfoRequest request, Action<GetUserCombinedInfoResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me, a = request.PlayFabId == null ? me : Title.Find(request.PlayFabId);
				return new GetUserCombinedInfoResult
				{
					AccountInfo = request.GetAccountInfo ? Title.Info(a) : null,
					Data = request.GetUserData ? Title.DataOf(a, null, a != me) : null,
				};
			});
		}

		public static void GetTitleData(GetTitleDataRequest request, Action<GetTitleDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				_ = Title.Me;
				return new GetTitleDataResult
				{
					Data = Title.Config.TitleData.Where(d => request.Keys == null || request.Keys.Count == 0 || request.Keys.Contains(d.Key)).ToDictionary(d => d.Key, d => d.Value)
				};
			});
		}

		public static void GetTitleNews(GetTitleNewsRequest request, Action<GetTitleNewsResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				_ = Title.Me;
				return new GetTitleNewsResult
				{
					News = Title.Config.News.OrderByDescending(n => n.Timestamp).Take(request.Count ?? 10)
						.Select(n => new TitleNewsItem { Timestamp = n.Timestamp, Title = n.Title, Body = n.Body }).ToList()
				};
			});
		}

		// ---- Inventory and currencies

		public static void GetUserInventory(GetUserInventoryRequest request, Action<GetUserInventoryResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				return new GetUserInventoryResult { Inventory = me.Inventory.Select(i => i.Copy()).ToList(), VirtualCurrency = Title.Balances(me) };
			});
		}

		public static void AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () => Title.Modify(Title.Me, request.VirtualCurrency, request.Amount, false));
		}

		public static void SubtractUserVirtualCurrency(SubtractUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () => Title.Modify(Title.Me, request.VirtualCurrency, request.Amount, true));
		}

		public static void ConsumeItem(ConsumeItemRequest request, Action<ConsumeItemResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				if (request.ConsumeCount < 1) throw new PlayFabException(PlayFabErrorCode.InvalidParams, "ConsumeCount must be at least 1.", "ConsumeCount");
				ItemInstance item = me.Inventory.FirstOrDefault(i => i.ItemInstanceId == request.ItemInstanceId)
					?? throw new PlayFabException(PlayFabErrorCode.ItemNotFound, "No item instance " + request.ItemInstanceId);
				if (item.RemainingUses == null || item.RemainingUses < request.ConsumeCount)
					throw new PlayFabException(PlayFabErrorCode.NoRemainingUses, "Item " + item.ItemId + " has not enough uses left");
				item.RemainingUses -= request.ConsumeCount;
				if (item.RemainingUses == 0) me.Inventory.Remove(item);
				return new ConsumeItemResult { ItemInstanceId = item.ItemInstanceId, RemainingUses = item.RemainingUses.Value };
			});
		}

		public static void UnlockContainerItem(UnlockContainerItemRequest request, Action<UnlockContainerItemResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				CatalogItem container = Title.Catalog(request.ContainerItemId);
				// No key item is checked or consumed here, unlike PlayFab, where a container set
				// up with a key needs that key in the inventory to unlock.
				if (container == null || !container.IsContainer) throw new PlayFabException(PlayFabErrorCode.InvalidContainerItem, request.ContainerItemId + " is not a container");
				ItemInstance owned = me.Inventory.FirstOrDefault(i => i.ItemId == container.ItemId)
					?? throw new PlayFabException(PlayFabErrorCode.ContainerNotOwned, "The player owns no " + container.ItemId);
				owned.RemainingUses -= 1;
				if (owned.RemainingUses == null || owned.RemainingUses <= 0) me.Inventory.Remove(owned);
				foreach (string id in container.ContainerItems ?? new List<string>()) Title.Grant(me, id);
				foreach (KeyValuePair<string, int> vc in container.ContainerCurrencies ?? new Dictionary<string, int>()) Title.Modify(me, vc.Key, vc.Value, false);
				return new UnlockContainerItemResult();
			});
		}

		/// <summary>Grants the catalog item named by the receipt's productId, only for a receipt the billing stand-in issued, once.</summary>
		public static void ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request, Action<ValidateGooglePlayPurchaseResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				if (request.ReceiptJson == null || !UnityEngine.Purchasing.StandInStore.IsIssued(request.ReceiptJson, request.Signature))
					throw new PlayFabException(PlayFabErrorCode.InvalidReceipt, "Invalid receipt");
				if (Title.State.UsedReceipts.Contains(request.ReceiptJson)) throw new PlayFabException(PlayFabErrorCode.ReceiptAlreadyUsed, "Receipt already used");
				string productId = Property(Parse(request.ReceiptJson), "productId");
				if (productId == null || Title.Catalog(productId) == null) throw new PlayFabException(PlayFabErrorCode.ItemNotFound, "The receipt's product " + productId + " is not in the catalog");
				Title.State.UsedReceipts.Add(request.ReceiptJson);
				Title.Grant(me, productId);
				return new ValidateGooglePlayPurchaseResult();
			});
		}

		// ---- Legacy statistics and cloud script

		public static void UpdateUserStatistics(UpdateUserStatisticsRequest request, Action<UpdateUserStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				if (request.UserStatistics != null)
					foreach (KeyValuePair<string, int> s in request.UserStatistics) me.Statistics[s.Key] = s.Value;
				return new UpdateUserStatisticsResult();
			});
		}

		/// <summary>The players with the statistic, highest first; the window of MaxResultsCount places holds the caller.</summary>
		public static void GetLeaderboardAroundCurrentUser(GetLeaderboardAroundCurrentUserRequest request, Action<GetLeaderboardAroundCurrentUserResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				Account me = Title.Me;
				List<Account> ranked = Title.State.Accounts.Values.Where(a => a.Statistics.ContainsKey(request.StatisticName) || a == me)
					.OrderByDescending(a => a.Statistics.TryGetValue(request.StatisticName, out int v) ? v : 0).ToList();
				int count = Math.Max(1, request.MaxResultsCount ?? 10);
				int first = Math.Max(0, Math.Min(ranked.IndexOf(me) - count / 2, ranked.Count - count));
				return new GetLeaderboardAroundCurrentUserResult
				{
					Leaderboard = ranked.Skip(first).Take(count).Select((a, i) => new PlayerLeaderboardEntry
					{
						PlayFabId = a.PlayFabId, DisplayName = a.DisplayName, Position = first + i,
						StatValue = a.Statistics.TryGetValue(request.StatisticName, out int v) ? v : 0
					}).ToList()
				};
			});
		}

		/// <summary>
		/// The title's cloud script handlers: "CurrentTime" answers this machine's UTC time (plus ServerClockAhead) as epoch seconds;
		/// "TransferAccount" with Params { From, To } (PlayFab ids) copies the user data of From over that of To.
		/// </summary>
		public static void RunCloudScript(RunCloudScriptRequest request, Action<RunCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Answer(resultCallback, errorCallback, () =>
			{
				_ = Title.Me;
				switch (request.ActionId)
				{
					case "CurrentTime":
						long now = DateTimeOffset.UtcNow.Add(ServerClockAhead).ToUnixTimeSeconds();
						return new RunCloudScriptResult { ResultsEncoded = now.ToString(CultureInfo.InvariantCulture) };
					case "TransferAccount":
						JsonElement args = Parse(JsonSerializer.Serialize(request.Params, Title.Json));
						string fromId = Property(args, "From"), toId = Property(args, "To");
						Account from = Title.Lookup(fromId), to = Title.Lookup(toId);
						if (from == null || to == null) throw new PlayFabException(PlayFabErrorCode.JavascriptException, "TransferAccount: no player " + (from == null ? fromId : toId));
						to.Data = from.Data.ToDictionary(d => d.Key, d => Title.Copy(d.Value));
						return new RunCloudScriptResult { ResultsEncoded = "true" };
					default:
						throw new PlayFabException(PlayFabErrorCode.JavascriptException, "No cloud script handler named " + request.ActionId);
				}
			});
		}

		static JsonElement Parse(string json)
		{
			try { return JsonDocument.Parse(json).RootElement; }
			catch (JsonException) { return default(JsonElement); }
		}

		static string Property(JsonElement obj, string name)
		{
			if (obj.ValueKind != JsonValueKind.Object) return null;
			foreach (JsonProperty p in obj.EnumerateObject())
				if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.ToString();
			return null;
		}
	}
}
