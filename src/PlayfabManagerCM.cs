using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using BrivaVia;

/// <summary>
/// The game's login owner and its PlayFab front end. It logs in through the BrivaVia account,
/// loads the player into PlayerManagerCM, runs the main-menu setup, and carries every save,
/// inventory and account call the screens make.
/// </summary>
public class PlayfabManagerCM : MonoBehaviour, IPlayFabLoginParticipantUser
{
    /// <summary>
    /// Loader overlay that screens show while they wait for a server answer (RewardChest).
    /// </summary>
    public GameObject SavingScreen;

    /// <summary>
    /// Token for the Photon chat custom authentication, fetched after login.
    /// </summary>
    public string PhotonAuthToken;

    private Dictionary<string, UserDataRecord> userData = new Dictionary<string, UserDataRecord>();
    private Dictionary<string, string> titleData = new Dictionary<string, string>();
    private UserAccountInfo accountInfo;

    private static PlayfabManagerCM _instance;
    public static PlayfabManagerCM instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<PlayfabManagerCM>();
            }
            return _instance;
        }
    }

    void Start()
    {
        Login();
    }

    #region LOGIN

    public void Login()
    {
        PlayFabLogin login = Skorepina.Account.Login;
        login.OnLoginSuccessEvent += LoginSuccess;
        login.OnLoginFailEvent += LoginFailed;
        login.OnAccountBannedEvent += LoginBanned;
        login.AddLoginParticipantUser(this);
        login.Login();
    }

    /// <summary>
    /// A reloaded scene logs in again with its own manager, so this one stops listening.
    /// </summary>
    void OnDestroy()
    {
        if (Skorepina.Account != null)
        {
            Skorepina.Account.Login.OnLoginSuccessEvent -= LoginSuccess;
            Skorepina.Account.Login.OnLoginFailEvent -= LoginFailed;
            Skorepina.Account.Login.OnAccountBannedEvent -= LoginBanned;
        }
        if (Lantelin.NextTimeChecker.GameDayClock != null)
        {
            Lantelin.NextTimeChecker.GameDayClock.Checker.NewGameDayStartedEvent -= NewGameDayStarted;
        }
    }

    public void UserDataReceived(GetUserDataResult result)
    {
        userData = result.Data;
    }

    /// <summary>
    /// The verdicts are checked in the order Admin uses: multiple login, version, soft ban. Only a
    /// login that passes all three loads the player.
    /// </summary>
    void LoginSuccess(LOGIN_STAUS status)
    {
        if (!status.MULTIPLE_LOGIN_DETECTION_OK)
        {
            Debug.Log("You are already logged in.");
            GUIManagerCM.instance.ShowGameMessage(true, "You are already logged in on another device.");
        }
        else if (!status.VERSION_OK)
        {
            Debug.Log("You have old version. Update now.");
            GUIManagerCM.instance.Login_UpdateNeeded_GO.SetActive(true);
        }
        else if (status.SOFT_BANNED)
        {
            LoginBanned("SoftBan");
        }
        else
        {
            PlayFabClientAPI.GetAccountInfo(new GetAccountInfoRequest(), AccountInfoReceived, OnPlayFabError);
        }
    }

    void LoginFailed(string message)
    {
        Debug.Log("Login failed: " + message);
        GUIManagerCM.instance.ShowGameMessage(true, "Login failed! " + message);
    }

    void LoginBanned(string message)
    {
        Debug.Log("Account banned: " + message);
        GUIManagerCM.instance.Login_Banned_GO.SetActive(true);
    }

    void AccountInfoReceived(GetAccountInfoResult result)
    {
        accountInfo = result.AccountInfo;
        PlayFabClientAPI.GetTitleData(new GetTitleDataRequest(), TitleDataReceived, OnPlayFabError);
    }

    void TitleDataReceived(GetTitleDataResult result)
    {
        titleData = result.Data;
        PlayFabClientAPI.GetTitleNews(new GetTitleNewsRequest { Count = 1 }, TitleNewsReceived, OnPlayFabError);
    }

    /// <summary>
    /// Everything the player needs has arrived: the player is loaded and the main menu is set up.
    /// </summary>
    void TitleNewsReceived(GetTitleNewsResult result)
    {
        PlayerManagerCM player = PlayerManagerCM.instance;
        player.PlayfabID = accountInfo.PlayFabId;
        player.PlayerTitleName = (accountInfo.TitleInfo == null || string.IsNullOrEmpty(accountInfo.TitleInfo.DisplayName)) ? "Enter Name" : accountInfo.TitleInfo.DisplayName;
        player.LoadPlayerData(userData, titleData);

        GUIManagerCM gui = GUIManagerCM.instance;
        gui.PlayerName_MM_Text.text = player.PlayerTitleName;
        string heroName = player.HeroType.ToString();
        gui.PlayerClass_MM_Text.text = heroName.Substring(0, 1) + heroName.Substring(1).ToLower();
        gui.SetupImportant();
        gui.SetupMMLoyaltyCards();
        if (result.News != null && result.News.Count > 0)
        {
            gui.ShowNews(result.News[0]);
        }
        AccountLinker_Facebook linker = Skorepina.Account.LinkerFacebook;
        linker.OnLinkSuccessEvent += FacebookLinked;
        linker.OnAlreadyLinkedEvent += FacebookLinked;
        linker.IsFacebookLinked(linked => GUIManagerCM.instance.ShowFBLinkButtons(!linked));
        TutorialManager.instance.LaunchTutorial();
        SpecialOffersManager.instance.CheckForAvailableOffers();
        gui.TodayDailyReward.SetupDailyRewards();
        gui.LuckyPickWindow.SetupLuckySpin();

        FindObjectOfType<MultipleLoginDetection>().MarkPlayerAsLoggedIn();
        FindObjectOfType<VersionDetection>().UploadCurrentVersion();
        NextGameDayPlayFabChecker_Hours.OngoingChecker gameDay = Lantelin.NextTimeChecker.GameDayClock.Checker;
        gameDay.NewGameDayStartedEvent += NewGameDayStarted;
        gameDay.StartOngoingCheck();

        GetPhotonToken();

        gui.Login_Screen.SetActive(false);
        gui.MainMenu_Screen.SetActive(true);
        Debug.Log("Player " + player.PlayfabID + " logged in and loaded.");
    }

    /// <summary>
    /// A linked Facebook account (new or found already linked) hides the link buttons.
    /// </summary>
    void FacebookLinked()
    {
        GUIManagerCM.instance.ShowFBLinkButtons(false);
    }

    /// <summary>
    /// A new game day moves the daily reward path on and resets the once-a-day goodies.
    /// </summary>
    void NewGameDayStarted()
    {
        Lantelin.SignUp.DailyRewardPath.SetNextDay();

        PlayerManagerCM.instance.LuckyPick_Claimed = PlayerManagerCM.ToggleValue.NO;
        GUIManagerCM.instance.LuckyPickWindow.RefreshLuckyPickButtons();
        PlayerManagerCM.instance.BazaarOffersAlreadyRefreshed = 0;
        Dictionary<string, string> changes = new Dictionary<string, string>();
        changes.Add("LuckyPick_Claimed", PlayerManagerCM.instance.LuckyPick_Claimed.ToString());
        changes.Add("BazaarOffersAlreadyRefreshed", PlayerManagerCM.instance.BazaarOffersAlreadyRefreshed.ToString());
        SaveDataToPlayfabBundle(changes);

        GUIManagerCM.instance.TreasureRewardsWindow.AddPicklocks();
        GUIManagerCM.instance.SetupImportant();
    }

    void GetPhotonToken()
    {
        GetPhotonAuthenticationTokenRequest request = new GetPhotonAuthenticationTokenRequest();
        request.PhotonApplicationId = ChatClientPhotonManager.instance.PhotonAppID;
        PlayFabClientAPI.GetPhotonAuthenticationToken(request, result => PhotonAuthToken = result.PhotonCustomAuthenticationToken, OnPlayFabError);
    }

    #endregion

    #region SAVING

    /// <summary>
    /// Writes one user-data key. The callers' flag (true for claims, chests and the hero choice, false
    /// for spend-then-save) says nothing the code can act on, so it is not used.
    /// </summary>
    public void SaveDataToPlayfab(string key, string value, bool flag = false)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        data.Add(key, value);
        SaveDataToPlayfabBundle(data);
    }

    /// <summary>
    /// Writes several user-data keys in one request.
    /// </summary>
    public void SaveDataToPlayfabBundle(Dictionary<string, string> changes)
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Data = changes;
        request.Permission = UserDataPermission.Public;
        PlayFabClientAPI.UpdateUserData(request, result => { }, OnPlayFabError);
    }

    #endregion

    #region PLAYFAB_SERVICES

    /// <summary>
    /// Reads another player's name and user data (inspect window).
    /// </summary>
    public void GetPlayerData(string playfabId, Action<GetUserCombinedInfoResult> onDataReceived)
    {
        GetUserCombinedInfoRequest request = new GetUserCombinedInfoRequest();
        request.PlayFabId = playfabId;
        request.GetAccountInfo = true;
        request.GetUserData = true;
        PlayFabClientAPI.GetUserCombinedInfo(request, result => onDataReceived(result), OnPlayFabError);
    }

    /// <summary>
    /// The profile window hears true with the new name stored, or false when PlayFab refuses it.
    /// </summary>
    public void UpdateUserTitleName(string name)
    {
        PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = name },
            result =>
            {
                PlayerManagerCM.instance.PlayerTitleName = result.DisplayName;
                GUIManagerCM.instance.ProfileWindow.NameChanged(true);
            },
            error =>
            {
                Debug.Log("UpdateUserTitleName failed: " + error.ErrorMessage);
                GUIManagerCM.instance.ProfileWindow.NameChanged(false);
            });
    }

    public void GetUserGifts()
    {
        PlayFabClientAPI.GetUserInventory(new GetUserInventoryRequest(), result => InventoryManager.instance.RefreshInventory(result), OnPlayFabError);
    }

    public void ConsumeItem(string itemInstanceId)
    {
        PlayFabClientAPI.ConsumeItem(new ConsumeItemRequest { ItemInstanceId = itemInstanceId, ConsumeCount = 1 },
            result => InventoryManager.instance.ItemConsumed(result.ItemInstanceId, result.RemainingUses), OnPlayFabError);
    }

    public void UnlockContainer(string itemId)
    {
        PlayFabClientAPI.UnlockContainerItem(new UnlockContainerItemRequest { ContainerItemId = itemId },
            result => InventoryManager.instance.ContainerUnlocked(), OnPlayFabError);
    }

    /// <summary>
    /// A validated purchase puts the bought item into the inventory; reading the inventory then
    /// consumes it and grants its content.
    /// </summary>
    public void ValidateGooglePlayPurchase(string receiptJson, string signature)
    {
        PlayFabClientAPI.ValidateGooglePlayPurchase(new ValidateGooglePlayPurchaseRequest { ReceiptJson = receiptJson, Signature = signature },
            result => GetUserGifts(), OnPlayFabError);
    }

    /// <summary>
    /// Runs after every Mythril chest: each rule is checked on the server, by the cloud script of
    /// its name.
    /// </summary>
    public void CheckIfPlayerIsCheaterBySpecialRules_1()
    {
        PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest { ActionId = "CheckIfPlayerIsCheaterBySpecialRules_1" }, result => { }, OnPlayFabError);
    }

    public void CheckIfPlayerIsCheaterBySpecialRules_2()
    {
        PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest { ActionId = "CheckIfPlayerIsCheaterBySpecialRules_2" }, result => { }, OnPlayFabError);
    }

    void OnPlayFabError(PlayFabError error)
    {
        Debug.Log("PlayfabManagerCM - Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
    }

    #endregion
}
