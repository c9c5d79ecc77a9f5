// Stand-in for the old PlayFab SDK's PlayFab.ClientModels: request/result classes with public fields, only the members the game uses.
using System;
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public enum UserDataPermission { Private, Public }

	public class UserDataRecord
	{
		public string Value;
		public UserDataPermission? Permission;
	}

	public class ItemInstance
	{
		public string ItemId;
		public string ItemInstanceId;
		public string ItemClass;
		public int? RemainingUses;
		public string Annotation;

		internal ItemInstance Copy() { return (ItemInstance)MemberwiseClone(); }
	}

	public class TitleNewsItem
	{
		public DateTime Timestamp;
		public string Title;
		public string Body;
	}

	public class UserTitleInfo { public string DisplayName; }
	/// <summary>
	/// Empty in this stub, unlike the SDK class, which carries the linked FacebookId and FullName;
	/// here only whether FacebookInfo is null shows a link.
	/// </summary>
	public class UserFacebookInfo { }

	public class UserAccountInfo
	{
		public string PlayFabId;
		public UserTitleInfo TitleInfo;
		public UserFacebookInfo FacebookInfo;
	}

	// Log-in and accounts
	public class LoginWithAndroidDeviceIDRequest { public string AndroidDeviceId; public bool? CreateAccount; }
	public class LoginResult { public string PlayFabId; }
	public class GetAccountInfoRequest { }
	public class GetAccountInfoResult { public UserAccountInfo AccountInfo; }
	public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
	public class UpdateUserTitleDisplayNameResult { public string DisplayName; }
	public class LinkFacebookAccountRequest { public string AccessToken; }
	public class LinkFacebookAccountResult { }
	public class GetPhotonAuthenticationTokenRequest { public string PhotonApplicationId; }
	public class GetPhotonAuthenticationTokenResult { public string PhotonCustomAuthenticationToken; }

	// User data, title data, news
	public class GetUserDataRequest { public List<string> Keys; public string PlayFabId; }
	public class GetUserDataResult { public Dictionary<string, UserDataRecord> Data; }
	public class UpdateUserDataRequest { public Dictionary<string, string> Data; public UserDataPermission? Permission; }
	public class UpdateUserDataResult { }
	public class GetUserCombinedInfoRequest
	{
		public string PlayFabId;
		public bool GetAccountInfo;
		public bool GetUserData;
	}
	public class GetUserCombinedInfoResult
	{
		public UserAccountInfo AccountInfo;
		public Dictionary<string, UserDataRecord> Data;
	}
	public class GetTitleDataRequest { public List<string> Keys; }
	public class GetTitleDataResult { public Dictionary<string, string> Data; }
	public class GetTitleNewsRequest { public int? Count; }
	public class GetTitleNewsResult { public List<TitleNewsItem> News; }

	// Inventory and currencies
	public class GetUserInventoryRequest { }
	public class GetUserInventoryResult { public List<ItemInstance> Inventory; public Dictionary<string, int> VirtualCurrency; }
	public class AddUserVirtualCurrencyRequest { public string VirtualCurrency; public int Amount; }
	public class SubtractUserVirtualCurrencyRequest { public string VirtualCurrency; public int Amount; }
	public class ModifyUserVirtualCurrencyResult { public int BalanceChange; public int Balance; }
	public class ConsumeItemRequest { public string ItemInstanceId; public int ConsumeCount; }
	public class ConsumeItemResult { public string ItemInstanceId; public int RemainingUses; }
	public class UnlockContainerItemRequest { public string ContainerItemId; }
	/// <summary>
	/// Empty in this stub, unlike the SDK result, which lists the granted items and currencies;
	/// here the caller has to read the inventory again to see them.
	/// </summary>
	public class UnlockContainerItemResult { }
	public class ValidateGooglePlayPurchaseRequest { public string ReceiptJson; public string Signature; }
	public class ValidateGooglePlayPurchaseResult { }

	// Legacy statistics and cloud script
	public class UpdateUserStatisticsRequest { public Dictionary<string, int> UserStatistics; }
	public class UpdateUserStatisticsResult { }
	public class GetLeaderboardAroundCurrentUserRequest { public string StatisticName; public int? MaxResultsCount; }
	public class GetLeaderboardAroundCurrentUserResult { public List<PlayerLeaderboardEntry> Leaderboard; }
	public class PlayerLeaderboardEntry { public string PlayFabId; public string DisplayName; public int StatValue; public int Position; }
	public class RunCloudScriptRequest { public string ActionId; public object Params; }
	public class RunCloudScriptResult { public string ResultsEncoded; }
}
