/*
 * Unity admin panel that logs in through the BrivaVia.Skorepina login flow when it starts, then
 * serves two buttons: account transfer and player inspection. On login, a private monitor is
 * registered to receive inventory data, and this component is registered to receive user data. A
 * successful login that passes every status check subscribes to the transfer result events, so
 * transfer outcomes are logged only after that point. Both buttons read their arguments straight
 * from the input fields.
 */
using UnityEngine;
using UnityEngine.UI;

using PlayFab;
using PlayFab.ClientModels;
using BrivaVia;
 

public class Admin : MonoBehaviour, IPlayFabLoginParticipantUser
{
    PlayerBehaviourMonitor monitor;
    public InputField Transfer_From;
    public InputField Transfer_To;
    public InputField Inspect_Input;

    /// <summary>
    /// Lazy singleton: it searches the scene on first access, and again whenever Unity reports the
    /// cached object as destroyed. It returns null when no Admin exists in the scene.
    /// </summary>
    public static Admin instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<Admin>();
            }
            return _instance;
        }
    }
    static Admin _instance;

    void Start()
    {
        LoginUser();
    }
    void Update()
    {

    }
    #region PLAYFAB_EXTERNAL_ACCESS
    /// <summary>
    /// Gate that waits for two independent signals: inventory arrival and the behaviour check. Each
    /// signal sets its own flag and then calls TryPassGate, so the gate opens on whichever arrives
    /// second, regardless of order.
    /// </summary>
    private class PlayerBehaviourMonitor : BehaviouralMonitor, IPlayFabLoginParticipantInventory
    {
        GetUserInventoryResult inventoryResult;
        //behaviour
        bool key_inventory;
        bool key_checkBehaviourTriggered;

        public void InventoryReceived(GetUserInventoryResult result)
        {
            inventoryResult = result;
            key_inventory = true;
            TryPassGate();
        }
        public override void CheckPlayerBehaviour()
        {
            key_checkBehaviourTriggered = true;
            TryPassGate();
        }
        void TryPassGate()
        {
            if (key_inventory && key_checkBehaviourTriggered)//the player is fully setup
            {
            }
        }
    }
   
    public string Login_Desktop;
    public string Password_Desktop;
    public void UserDataReceived(GetUserDataResult result) { }


    /// <summary>
    /// Logs the raw error first, then logs a friendlier label for the first matching branch only.
    /// InvalidParams is split into password and username cases by which key appears in
    /// ErrorDetails.
    /// </summary>
    private void OnPlayFabError(PlayFabError error)
    {
        Debug.Log("Got an error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);

        if ((error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Password"))
            || error.Error == PlayFabErrorCode.InvalidPassword)
            Debug.Log("Invalid pass");
        else if ((error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Username"))
            || error.Error == PlayFabErrorCode.InvalidUsername)
            Debug.Log("Invalid username");

        else if (error.Error == PlayFabErrorCode.EmailAddressNotAvailable)
            Debug.Log("email not available");
        else if (error.Error == PlayFabErrorCode.UsernameNotAvailable)
            Debug.Log("Username not available");

        else if (error.Error == (PlayFabErrorCode)1101)
            Debug.Log("Connection Lost?!");
        else if (error.Error == (PlayFabErrorCode)1123)
            Debug.Log("Connection Lost?!");
        else if (error.Error == (PlayFabErrorCode)1110)
            Debug.Log("Connection Lost?!");
        else if (error.Error == (PlayFabErrorCode)1099)
            Debug.Log("Connection Lost?!");
        else if (error.Error == PlayFabErrorCode.Success)
            Debug.Log("Connection Lost?! - Success error");

        else if (error.Error == PlayFabErrorCode.AccountBanned)
            Debug.Log("Account Banned");
        
    }


    #endregion


    #region TRANSPORT_ACC


    public void TransferAccountClicked()
    {
        // Passes the raw field text as source and destination. The outcome arrives through the
        // AccountTransferredSuccess and AccountTransferredFailed events wired up in LoginSuccess.
        BrivaVia.Skorepina.TransferAccount.TransferAccountFromTo(Transfer_From.text, Transfer_To.text);
    }

    #endregion

    #region INSPECT

    public void InspectClicked()
    {
        // Instantiates a fresh inspect panel on each click and hands the typed text to the first
        // PlayerInspect found under it.
        GameObject go = (GameObject)Instantiate(PrefabManager.instance.InspectPanel_Prefab);
        PlayerInspect inspect = go.GetComponentInChildren<PlayerInspect>();
        inspect.ShowInspect(Inspect_Input.text);
    }

    #endregion

    string PlayfabID;

    #region LOGIN
    /// <summary>
    /// The monitor and both participants are registered before Login() is called, so the login flow
    /// can deliver inventory, user data and behaviour checks to them.
    /// </summary>
    public void LoginUser()
    {
        monitor = new Admin.PlayerBehaviourMonitor();

        BrivaVia.Skorepina.Account.Login.BehaviouralMonitor = monitor;

        BrivaVia.Skorepina.Account.Login.OnLoginSuccessEvent += LoginSuccess;
        BrivaVia.Skorepina.Account.Login.OnLoginFailEvent += LoginFailed;
        BrivaVia.Skorepina.Account.Login.OnAccountBannedEvent += LoginSoftBanned;
        BrivaVia.Skorepina.Account.Login.AddLoginParticipantInventory(monitor);
        BrivaVia.Skorepina.Account.Login.AddLoginParticipantUser(this);
        BrivaVia.Skorepina.Account.Login.Login();
    }

    /// <summary>
    /// Checks run in a fixed order: multiple-login detection, then version, then soft ban. For
    /// example, with MULTIPLE_LOGIN_DETECTION_OK true and VERSION_OK false, only the old-version
    /// message is logged and no transfer handlers are attached.
    /// </summary>
    void LoginSuccess(LOGIN_STAUS status)
    {
        if (status.MULTIPLE_LOGIN_DETECTION_OK)
        {
            if (status.VERSION_OK)
            {
                if (status.SOFT_BANNED == false)
                {
                    // Subscribed only here, so transfer results are handled only after a login
                    // with no multiple-login, version or soft-ban problem.
                    BrivaVia.Skorepina.TransferAccount.AccountTransferredSuccess += AccountTransferredSuccess;
                    BrivaVia.Skorepina.TransferAccount.AccountTransferredFailed += AccountTransferredFailed;

                }
                else                          
                    LoginSoftBanned("SoftBan");
                
            }
            else
            {
                Debug.Log("You have old version. Update now.");
            }
        }
        else
        {
            Debug.Log("You are already logged in.");
        }
    }


    void LoginFailed(string message)
    {
   
    }
    void LoginSoftBanned(string message)
    {
      
    }

    void AccountTransferredSuccess()
    {
        Debug.Log("Transfer Succesfull!");
    }

    void AccountTransferredFailed()
    {
        Debug.Log("Transfer FAILED!");
    }


    #endregion
}
