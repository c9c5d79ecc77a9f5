/*
 * Represents one offered picklock on the chest screen. Setup maps PicklockType to a banner rarity
 * colour, a display name and an hour reduction. ButtonClicked asks in a prompt whether to watch a
 * video ad, and WatchAd shows it. Only a finished ad grants the reward: the time effect plays,
 * this picklock's saved slot is cleared and saved to PlayFab, and the displayed chest is sped up
 * and redrawn. Then this object is removed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Picklock : MonoBehaviour
{
    public enum PICKLOCK_TYPE
    {
        WOODEN = 1,
        IRON = 2,
        SILVER = 3,
        GOLDEN = 4,
        MYTHRIL = 5,
    }

    /// <summary>
    /// Index of this picklock's entry in PlayerManagerCM.instance.Picklocks, overwritten when the
    /// reward is granted.
    /// </summary>
    public int Place_ID;
    /// <summary>
    /// Reductions double with each tier, 1, 2, 4, 8 and 16 hours, the unit the prompt text states.
    /// </summary>
    public const int WOODEN_TIME_REDUCTION = 1;
    public const int IRON_TIME_REDUCTION = 2;
    public const int SILVER_TIME_REDUCTION = 4;
    public const int GOLDEN_TIME_REDUCTION = 8;
    public const int MYTHRIL_TIME_REDUCTION = 16;

    public Image Banner_Image;
    public Image Key_Image;

    private string PicklockGuideName;
    private int TimeReduction;
    public Picklock.PICKLOCK_TYPE PicklockType;

    // Use this for initialization
    void Start()
    {
    }
	
    // Update is called once per frame
    private void Update()
    {
    }

    public void Setup()
    {
        switch (PicklockType)
        {
            // Any other value leaves the name null and TimeReduction at 0, so Setup must run with
            // a listed type before ButtonClicked builds its prompt.
            default:
                break;

            case PICKLOCK_TYPE.WOODEN:
                Banner_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.COMMON, true);
                PicklockGuideName = "Wooden";
                TimeReduction = WOODEN_TIME_REDUCTION;
                break;

            case PICKLOCK_TYPE.IRON:
                Banner_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.UNCOMMON, true);
                PicklockGuideName = "Iron";
                TimeReduction = IRON_TIME_REDUCTION;
                break;

            case PICKLOCK_TYPE.SILVER:
                Banner_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE, true);
                PicklockGuideName = "Silver";
                TimeReduction = SILVER_TIME_REDUCTION;
                break;

            case PICKLOCK_TYPE.GOLDEN:
                Banner_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC, true);
                PicklockGuideName = "Golden";
                TimeReduction = GOLDEN_TIME_REDUCTION;
                break;

            case PICKLOCK_TYPE.MYTHRIL:
                Banner_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY, true);
                PicklockGuideName = "Mythril";
                TimeReduction = MYTHRIL_TIME_REDUCTION;
                break;
        }
    }

    public void ButtonClicked()
    {
        string title = PicklockGuideName + " Key";
        string message = "Do you want to watch lockpick video guide to gain <color=\"orange\">" + PicklockGuideName + " key</color> and speed up unlocking time by <color=\"orange\">" + TimeReduction + "</color> hours?";
        GUIManagerCM.instance.PromptWindow.ShowPromptWindow( title, message, () => WatchAd(), null );
    }

    public void WatchAd()
    {
        if (Advertisement.IsReady())
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
            {
                // Skipped or failed playback grants nothing.
                if (result == ShowResult.Finished)
                {
                    GiveVideoAdReward();
                }
            };
            Advertisement.Show((string)null, options);
        }
        else
        {
            GUIManagerCM.instance.ShowGameMessage(true, "Lockpicking guide currently not available, try again later");
        }
    }

    void GiveVideoAdReward()
    {
        GameObject ReduceTimeParticles_GO = Object.Instantiate(PrefabManager.instance.ReduceTimeEffect) as GameObject;
        var playMaker = ReduceTimeParticles_GO.GetComponent<PlayMakerFSM>();
        // The effect's PlayMaker state machine receives the hour count through timeAmount.
        playMaker.FsmVariables.FindFsmInt("timeAmount").Value = TimeReduction;
        
        // Parenting to the timer text and zeroing the local position puts the effect on the timer.
        // Reparenting to the front canvas keeps that world position but moves the effect to the
        // front layer.
        ReduceTimeParticles_GO.transform.SetParent(GUIManagerCM.instance.ChestInfoWindow.TimeLeft_Text.gameObject.transform);
        ReduceTimeParticles_GO.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        ReduceTimeParticles_GO.transform.localPosition = new Vector3(0f, 0f, 0f);        
        ReduceTimeParticles_GO.transform.SetParent(GUIManagerCM.instance.CanvasFront_GO.gameObject.transform);
        
        // "-1" frees this picklock's slot, and the whole list is then saved to PlayFab in its
        // string form.
        PlayerManagerCM.instance.Picklocks.GetItems_List()[Place_ID] = "-1";
        
        PlayfabManagerCM.instance.SaveDataToPlayfab("Picklocks", PlayerManagerCM.instance.Picklocks.Items_string, false);
        
        GUIManagerCM.instance.ChestInfoWindow.RewardChestDisplayed.SpeedUpChestOpening(TimeReduction);
        GUIManagerCM.instance.ChestInfoWindow.ShowWindow(GUIManagerCM.instance.ChestInfoWindow.RewardChestDisplayed);

        // Destroy takes effect at the end of the frame, so the Connect call below still runs.
        Object.Destroy(gameObject);
        
        ChatClientPhotonManager.instance.Connect();
    }
}
