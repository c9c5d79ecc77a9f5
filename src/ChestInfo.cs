/*
 * Drives a chest detail window. ShowWindow stores a RewardChest, shows the model for its type, and
 * picks which unlock, gem or busy panel is visible from its state. It also refreshes a countdown
 * text once a second and rebuilds picklock icons from the player's first three picklock slots. The
 * button handlers then start a timed unlock, pay gems to open at once, or ask to trash the chest,
 * all acting on RewardChestDisplayed, so ShowWindow has to run before any of them. Closing paths
 * hide this object and show the main menu doll again.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using static BrivaVia.Lantelin;

public class ChestInfo : MonoBehaviour
{
    int Price;
    /// <summary>
    /// Chest currently shown. It is set only by ShowWindow and read by the refresh, button and
    /// trash handlers.
    /// </summary>
    public RewardChest RewardChestDisplayed;

    public GameObject Chest_Wooden_GO;
    public GameObject Chest_Iron_GO;
    public GameObject Chest_Silver_GO;
    public GameObject Chest_Gold_GO;
    public GameObject Chest_Mythril_GO;


    /// <summary>
    /// Panel shown instead of the start-unlock button when the chest is idle but another chest is
    /// already unlocking.
    /// </summary>
    public GameObject OpenForGems_SomeOtherChestAlreadyInProgress_GO;
    public Text OpenForGems_SomeOtherChestAlreadyInProgress_Text;
    public GameObject OpenForGems_GO;
    public Text OpenForGemsAmount_Text;


    public GameObject StartUnlock_GO;
    public Text TimeToUnlock_Text;

    public Text TimeLeft_Text;

    /// <summary>
    /// Anchors for picklock icons. Place 1, 2 and 3 match entries 0, 1 and 2 of the player's
    /// picklock list.
    /// </summary>
    public GameObject Picklock_Place_1;
    public GameObject Picklock_Place_2;
    public GameObject Picklock_Place_3;




    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Called by name through InvokeRepeating in ShowWindow, and stopped by CancelInvoke in
    /// HideChestInfo. Casting TotalSeconds to int truncates, so 90.7 seconds left is formatted as
    /// 90.
    /// </summary>
    void RefreshTimeLeftCoroutine()  //  Time left to unlock
    {
       if (RewardChestDisplayed != null)
            TimeLeft_Text.text = Utils.GetFormattedTime_Hours((int)RewardChestDisplayed.TimeLeft.TotalSeconds);
    }


    /// <summary>
    /// Writes the same price into both gem texts. It reads RewardChestDisplayed without a null
    /// check, so it needs ShowWindow to have run first.
    /// </summary>
    public void RefreshActualPriceToOpen() //  button open for Gems
    {
        OpenForGemsAmount_Text.text = RewardChestDisplayed.ActualPriceToOpen.ToString();
        OpenForGems_SomeOtherChestAlreadyInProgress_Text.text = RewardChestDisplayed.ActualPriceToOpen.ToString();
    }

    public void ShowWindow(RewardChest rewardChest)
    {
        RewardChestDisplayed = rewardChest;
        Debug.Log("Takze ukazuju chestu s ID:" + RewardChestDisplayed.ChestID);

        
        // All five models are hidden before the type switch enables one. A type with no case
        // leaves no model visible.
        Chest_Wooden_GO.SetActive(false);
        Chest_Iron_GO.SetActive(false);
        Chest_Silver_GO.SetActive(false);
        Chest_Gold_GO.SetActive(false);
        Chest_Mythril_GO.SetActive(false);
        GUIManagerCM.instance.MM_Doll_GO.SetActive(false);

        OpenForGems_SomeOtherChestAlreadyInProgress_Text.text = rewardChest.ActualPriceToOpen.ToString();
        OpenForGemsAmount_Text.text = rewardChest.ActualPriceToOpen.ToString();
        TimeToUnlock_Text.text = RewardChestDisplayed.GetFormatedTimeToOpenString();

        // A delay of 0 runs the countdown refresh immediately, then every second after that.
        InvokeRepeating("RefreshTimeLeftCoroutine",0,1.0f);

        switch (rewardChest.ChestType)
        {
            case EncounterReward.REWARD_TYPE.CHEST_WOODEN:
                Chest_Wooden_GO.SetActive(true);
                break;
            case EncounterReward.REWARD_TYPE.CHEST_IRON:
                Chest_Iron_GO.SetActive(true);
                break;
            case EncounterReward.REWARD_TYPE.CHEST_SILVER:
                Chest_Silver_GO.SetActive(true);
                break;
            case EncounterReward.REWARD_TYPE.CHEST_GOLD:
                Chest_Gold_GO.SetActive(true);
                break;
            case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL:
                Chest_Mythril_GO.SetActive(true);
                break;
            default:
                break;
        }

        // Sets the action panels from the chest state. Each case sets the panels it uses
        // explicitly, so leftovers from a previous chest are overwritten.
        switch (rewardChest.ChestState)
        {
            case RewardChest.CHEST_STATE.TAP_TO_UNLOCK:
                StartUnlock_GO.SetActive(true);
                OpenForGems_GO.SetActive(false);
                OpenForGems_SomeOtherChestAlreadyInProgress_GO.SetActive(false);
                break;
            case RewardChest.CHEST_STATE.IDLE:
                // For an idle chest, the start button appears only when no other chest is
                // unlocking. Otherwise the busy panel takes its place.
                if (GUIManagerCM.instance.TreasureRewardsWindow.IsAnyChestOpeningInProgress())
                {
                    OpenForGems_SomeOtherChestAlreadyInProgress_GO.SetActive(true);
                    StartUnlock_GO.SetActive(false);
                }
                else
                {
                    StartUnlock_GO.SetActive(true);
                    OpenForGems_SomeOtherChestAlreadyInProgress_GO.SetActive(false);
                }
                OpenForGems_GO.SetActive(false);
                break;
            case RewardChest.CHEST_STATE.UNLOCKING_IN_PROGRESS:
                OpenForGems_SomeOtherChestAlreadyInProgress_GO.SetActive(false);
                StartUnlock_GO.SetActive(false);
                OpenForGems_GO.SetActive(true);
                break;
            // A claimable chest has nothing to unlock, so the window is closed. The check at the
            // end of the method closes it again after the picklocks are built.
            case RewardChest.CHEST_STATE.READY_TO_BE_CLAIMED:
                Debug.Log("SHOULD NOT BE IN THIS STATE HERE!!!");
                OpenForGems_GO.SetActive(false);
                OpenForGems_SomeOtherChestAlreadyInProgress_GO.SetActive(false);
                HideChestInfo();
                break;
            default:
                break;
        }


        // Old icons are removed first, so opening the window repeatedly does not stack duplicates
        // in the anchors.
        PrefabManager.instance.DestroyAllChildren(Picklock_Place_1.transform);
        PrefabManager.instance.DestroyAllChildren(Picklock_Place_2.transform);
        PrefabManager.instance.DestroyAllChildren(Picklock_Place_3.transform);
        // Each slot entry is parsed as an int, where -1 means the slot is empty. Any other value
        // becomes a PICKLOCK_TYPE. A non-numeric entry makes int.Parse throw and stops the rest of
        // ShowWindow.
        if (int.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[0]) != -1)
        {
            var GO = (GameObject)Instantiate(PrefabManager.instance.PickLock_Prefab);
            Picklock p = GO.GetComponentInChildren<Picklock>();
            p.PicklockType = (Picklock.PICKLOCK_TYPE)int.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[0]);
           // Place_ID is the slot index 0 to 2, matching the anchor the icon is parented to below.
           p.Place_ID = 0;
            p.Setup();
            GO.transform.SetParent(Picklock_Place_1.transform);
            // Zeroing localPosition after SetParent puts the icon at the anchor's origin.
            GO.transform.localPosition = new Vector3(0, 0, 0);
        }
        if (int.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[1]) != -1)
        {
            var GO = (GameObject)Instantiate(PrefabManager.instance.PickLock_Prefab);
            Picklock p = GO.GetComponentInChildren<Picklock>();
            p.PicklockType = (Picklock.PICKLOCK_TYPE)int.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[1]);
            p.Place_ID = 1;
            p.Setup();
            GO.transform.SetParent(Picklock_Place_2.transform);
            GO.transform.localPosition = new Vector3(0, 0, 0);
        }
        if (int.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[2]) != -1)
        {
            var GO = (GameObject)Instantiate(PrefabManager.instance.PickLock_Prefab);
            Picklock p = GO.GetComponentInChildren<Picklock>();
            p.PicklockType = (Picklock.PICKLOCK_TYPE)int.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[2]);
            p.Place_ID = 2;
            p.Setup();
            GO.transform.SetParent(Picklock_Place_3.transform);
            GO.transform.localPosition = new Vector3(0, 0, 0);
        }


        // Final visibility. A claimable chest is hidden, and every other state shows the window.
        if(rewardChest.ChestState == RewardChest.CHEST_STATE.READY_TO_BE_CLAIMED)
        {
            HideChestInfo();
        }
        else
        { 
            gameObject.SetActive(true);
        }
    }



    /// <summary>
    /// The one-unlock-at-a-time rule is checked again at click time, so it holds even if another
    /// unlock began after the panels were chosen.
    /// </summary>
    public void ButtonStartUnlockingClicked()
    {
        if (!GUIManagerCM.instance.TreasureRewardsWindow.IsAnyChestOpeningInProgress())
        {
            RewardChestDisplayed.StartUnlocking();
            gameObject.SetActive(false);
            GUIManagerCM.instance.MM_Doll_GO.SetActive(true);
            GUIManagerCM.instance.Important_TreasureChests.SetActive(false);
        }
        else
        {
            GUIManagerCM.instance.ShowGameMessage(false, "Other chest unlock already in progress..");
        }
    }

    public void ButtonQuickUnlockClicked()
    {
        // Example: with 50 gems and a price of 30, the check passes and 20 gems remain. With 20
        // gems, only the message is shown.
        if (Currency.Gems.Amount >= (int)RewardChestDisplayed.ActualPriceToOpen)
        {
            Currency.Gems.Amount -= (int)RewardChestDisplayed.ActualPriceToOpen;
            // A zero opening time is also written into the saved chest data below. Without that
            // copy, the save would keep the old time.
            RewardChestDisplayed.OpeningTime = 0L;

            Debug.Log("PlayerManagerCM.instance.TreasureChests_Current.Items_string: " + PlayerManagerCM.instance.TreasureChests_Current.Items_string);
            Debug.Log("PlayerManagerCM.instance.TreasureChests_Current.count" + PlayerManagerCM.instance.TreasureChests_Current.GetItems_List().Count);

            Debug.Log("RewardChestDisplayed.ChestID: " + RewardChestDisplayed.ChestID);

            Debug.Log("PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(RewardChestDisplayed.ChestID,2).count: " + PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(RewardChestDisplayed.ChestID, 2).Count);
            Debug.Log("PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(RewardChestDisplayed.ChestID,2)[0]: " + PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(RewardChestDisplayed.ChestID, 2)[0]);
            Debug.Log("PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(RewardChestDisplayed.ChestID,2)[1]: " + PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(RewardChestDisplayed.ChestID, 2)[1]);

                // Entry 1 of the list returned for this chest ID with argument 2 holds the stored
                // opening time that the save uses.
                PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(RewardChestDisplayed.ChestID, 2)[1] = (long)RewardChestDisplayed.OpeningTime;

            // Persists the updated chest list after the gems are spent and the time is cleared.
            GUIManagerCM.instance.TreasureRewardsWindow.SaveTreasureChestsToPF();
            Debug.Log("Jdu se disablovat");
            gameObject.SetActive(false);
            GUIManagerCM.instance.MM_Doll_GO.SetActive(true);
        }
        else
        {
            GUIManagerCM.instance.ShowGameMessage(false, "Not enough Gems!");
        }
    }

    /// <summary>
    /// CancelInvoke stops every pending Invoke on this component, including the one-second
    /// countdown refresh.
    /// </summary>
    public void HideChestInfo()
    {
        CancelInvoke();
        GUIManagerCM.instance.MM_Doll_GO.SetActive(true);
        gameObject.SetActive(false);
    }
    public void TrashChestClicked()
    {
        // The callback reads RewardChestDisplayed when the player confirms, not when the prompt
        // opens. The other callback slot gets null.
        GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Trash chest?","Do you really want to destroy this chest and remove it from your treasury? ",
              () =>
              {
                  GUIManagerCM.instance.TreasureRewardsWindow.TrashChest(RewardChestDisplayed);
              },
          null);
    }
}
