/*
 * Runs the end-of-dungeon prize wheel. ShowDungeonWheel rebuilds the wheel's reward list from the
 * difficulty and the floor reached, then opens the panel. Six PrizeWheel_Reward objects each stand
 * for one prize, and only those given a positive weight are added to WheelMiniGame.mRewards and
 * made visible. PrizeWon records the result, and TakeReward pays it out and closes the panel.
 * AdAlreadyWatched decides which re-spin option ShowCorrectReSpinButton offers, and it is reset
 * when the panel closes.
 */
using UnityEngine;
using I2.MiniGames;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DungeonWheel : MonoBehaviour {

    /// <summary>
    /// Backing field for AdAlreadyWatched. It is false at Start and after each TakeReward.
    /// </summary>
    private bool adAreadyWatched;
    public bool AdAlreadyWatched
    {
        get
        {
            return this.adAreadyWatched;
        }
        set
        {
            this.adAreadyWatched = value;
        }
    }

    public MiniGame WheelMiniGame;
    public Text FloorReached_Text;
    public Text TakePrize_Text;

    public GameObject DungeonWheelPanel_GO;
    //PRIZES
    public PrizeWheel_Reward None_WheelReward;
    /// <summary>
    /// Together with None_WheelReward, there is one wheel slot per prize type. Each slot has its
    /// Probability rewritten and its GameObject toggled every time ShowDungeonWheel runs.
    /// </summary>
    public PrizeWheel_Reward WoodenChest_WheelReward;
    public PrizeWheel_Reward IronChest_WheelReward;
    public PrizeWheel_Reward SilverChest_WheelReward;
    public PrizeWheel_Reward GoldenChest_WheelReward;
    public PrizeWheel_Reward MythrilChest_WheelReward;
    /// <summary>
    /// Holds the last result set by PrizeWon. TakeReward reads this value but does not clear it.
    /// </summary>
    public EncounterReward.REWARD_TYPE PrizeTypeWon;

    public Button TakePrize_Button;

    public GameObject ReSpin_ForGems_GO;
    public GameObject ReSpin_ForAd_GO;

    // Use this for initialization
    void Start () {
        AdAlreadyWatched = false;

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Casts the int straight to REWARD_TYPE, so it must be a REWARD_TYPE value. A NONE result
    /// labels the button as a plain close, and any other prize labels it as a prize to take.
    /// </summary>
    public void PrizeWon(int rewardType)
    {
        Debug.Log("HUHU vyhral sem : " + rewardType);
        PrizeTypeWon = (EncounterReward.REWARD_TYPE)rewardType;

        TakePrize_Button.gameObject.SetActive(true);
       
        if(PrizeTypeWon == EncounterReward.REWARD_TYPE.NONE)
        {
            TakePrize_Text.text = "Close";
        }
        else
        {
            TakePrize_Text.text = "Take Prize!";
        }

    }

    /// <summary>
    /// Only a real prize is paid, always with amount 1, while NONE just closes the panel. Resetting
    /// AdAlreadyWatched here lets the next wheel offer the ad re-spin again.
    /// </summary>
    public void TakeReward()
    {
        if (PrizeTypeWon != EncounterReward.REWARD_TYPE.NONE)
        {

            PlayerManagerCM.instance.GiveReward(PrizeTypeWon, 1);
            GUIManagerCM.instance.ShowRewardsEffect();

        }

        AdAlreadyWatched = false;
        TakePrize_Button.gameObject.SetActive(false);
        DungeonWheelPanel_GO.SetActive(false);
    }

    /// <summary>
    /// Hides the take-prize button while the wheel turns so it can't be pressed mid-spin.
    /// EndWheelSpin shows it again.
    /// </summary>
    public void StartWheelSpin()
    {
        TakePrize_Button.gameObject.SetActive(false);
    }

    public void EndWheelSpin()
    {
        TakePrize_Button.gameObject.SetActive(true);
    }

    /// <summary>
    /// The two conditions are exact opposites, so exactly one re-spin option is active. The ad
    /// option shows only when an ad is ready and none has been watched for this wheel; otherwise
    /// the gems option shows. For example, if an ad is ready but already watched, the ad option is
    /// hidden and gems is shown.
    /// </summary>
    public void ShowCorrectReSpinButton()
    {
        bool isAdReady = Advertisement.IsReady();
        Debug.Log("isAdReady: " + isAdReady);
        ReSpin_ForAd_GO.SetActive(isAdReady && !AdAlreadyWatched);



        ReSpin_ForGems_GO.SetActive(AdAlreadyWatched || !isAdReady);
    }

    public void ShowDungeonWheel(EncounterGenerator.ENCOUNER_TYPE dungeonDifficulity, int floorReached)
    {
        // Clearing the list and hiding all six slots first makes the wheel hold only this call's
        // prizes. SetPrizeWheelReward then re-adds and shows only the slots with a positive
        // weight.
        WheelMiniGame.mRewards.Clear();

        None_WheelReward.gameObject.SetActive(false);
        WoodenChest_WheelReward.gameObject.SetActive(false);
        IronChest_WheelReward.gameObject.SetActive(false);
        SilverChest_WheelReward.gameObject.SetActive(false);
        GoldenChest_WheelReward.gameObject.SetActive(false);
        MythrilChest_WheelReward.gameObject.SetActive(false);




        //Setup Floor Reached
        FloorReached_Text.text = floorReached.ToString();



        // Each weight follows the parabola 10 - 0.5*(floor - c)^2, peaking at 10 where c is 0, 3,
        // 6 or 10, so a weight is positive only within 4 floors of its peak. Floor 5 gives none
        // -2.5, first 8, second 9.5 and third -2.5, so only the first two chests go on the wheel.
        // Floor 10 leaves only second at 2 and third at 10. The square is integer math done before
        // the float multiply.
        float floorReachedProbability = (float)(((floorReached) * (floorReached)) * -0.5f + 10);

        float firstChestProbability = (float)(((floorReached - 3) * (floorReached - 3)) * -0.5f + 10);

        float secondChestProbability = (float)(((floorReached - 6) * (floorReached - 6)) * -0.5f + 10);

        float thirdChestProbability = (float)(((floorReached - 10) * (floorReached - 10)) * -0.5f + 10);


        // The three chest weights map to three consecutive chest tiers, one step up per
        // difficulty, and the NONE slot always uses the floor-0 weight. Any other type adds
        // nothing, and above floor 14 no weight is positive, so in both cases the panel opens with
        // an empty reward list.
        switch (dungeonDifficulity)
        {

            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL:
                
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.NONE, floorReachedProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, firstChestProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_IRON, secondChestProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, thirdChestProbability);



                break;
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUM:

                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.NONE, floorReachedProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_IRON, firstChestProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, secondChestProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_GOLD, thirdChestProbability);

                break;
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARD:

                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.NONE, floorReachedProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, firstChestProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_GOLD, secondChestProbability);
                SetPrizeWheelReward(EncounterReward.REWARD_TYPE.CHEST_MYTHRIL, thirdChestProbability);


                break;
            default:
                break;
        }




        DungeonWheelPanel_GO.SetActive(true);



        Debug.Log("WheelMiniGame.mRewards.count: " + WheelMiniGame.mRewards.Count);

    }

    /// <summary>
    /// Weights of zero or less are dropped, which leaves that slot hidden and out of the list. Each
    /// type has one fixed slot, so this relies on ShowDungeonWheel calling each type at most once
    /// per setup.
    /// </summary>
    private void SetPrizeWheelReward(EncounterReward.REWARD_TYPE chestType, float probability)
    {
        if (probability > 0)
        {
            switch (chestType)
            {
                case EncounterReward.REWARD_TYPE.NONE:
                    None_WheelReward.Probability = probability;
                    WheelMiniGame.mRewards.Add(None_WheelReward);
                    None_WheelReward.gameObject.SetActive(true);
                    break;
                case EncounterReward.REWARD_TYPE.CHEST_WOODEN:
                    WoodenChest_WheelReward.Probability = probability;
                    WheelMiniGame.mRewards.Add(WoodenChest_WheelReward);
                    WoodenChest_WheelReward.gameObject.SetActive(true);
                    break;
                case EncounterReward.REWARD_TYPE.CHEST_IRON:
                    IronChest_WheelReward.Probability = probability;
                    WheelMiniGame.mRewards.Add(IronChest_WheelReward);
                    IronChest_WheelReward.gameObject.SetActive(true);
                    break;
                case EncounterReward.REWARD_TYPE.CHEST_SILVER:
                    SilverChest_WheelReward.Probability = probability;
                    WheelMiniGame.mRewards.Add(SilverChest_WheelReward);
                    SilverChest_WheelReward.gameObject.SetActive(true);
                    break;
                case EncounterReward.REWARD_TYPE.CHEST_GOLD:
                    GoldenChest_WheelReward.Probability = probability;
                    WheelMiniGame.mRewards.Add(GoldenChest_WheelReward);
                    GoldenChest_WheelReward.gameObject.SetActive(true);
                    break;
                case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL:
                    MythrilChest_WheelReward.Probability = probability;
                    WheelMiniGame.mRewards.Add(MythrilChest_WheelReward);
                    MythrilChest_WheelReward.gameObject.SetActive(true);
                    break;
                // Reward types without a wheel slot are ignored.
                default:
                    break;
            }
        }

    }


}
