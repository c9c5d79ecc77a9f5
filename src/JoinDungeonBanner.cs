/*
 * Drives a dungeon entry banner: the join button is enabled only while the player's total
 * equipment power lies within MinPower to MaxPower, and for the three boss dungeon types the
 * banner also runs a per-second countdown to the closing hour and shows a claimed marker. The
 * daily claim lives in PlayerManagerCM.DungeonsClaimDay as entries of dungeon type and day of
 * year. SaveBossKilled records today's kill, saves it to PlayFab and arms ShouldGiveReward, after
 * which GiveRewardForBossDefeat hands out the chests once.
 */
using UnityEngine;
using System.Collections.Generic;
using PlayFab.ClientModels;
using PlayFab.Internal;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using static BrivaVia.Skorepina;
using System;

public class JoinDungeonBanner : MonoBehaviour
{
    public ObscuredInt MinPower;
    public ObscuredInt MaxPower;
    public Button Join_Button;
    public Text TimeLeft_Text;
    public GameObject Claimed_GO;
    public EncounterGenerator.ENCOUNER_TYPE DungeonType;
    /// <summary>
    /// Backing field for IsAlreadyClaimed; assigned through the property so Claimed_GO stays in
    /// step with it.
    /// </summary>
    private bool isAlreadyClaimed;
    /// <summary>
    /// Armed by SaveBossKilled only for the first kill of this dungeon on the current day of year,
    /// and cleared when the reward is given.
    /// </summary>
    public ObscuredBool ShouldGiveReward = false;
    private ObscuredInt opened_From;
    private ObscuredInt opened_To;
    /// <summary>
    /// Seconds left until closing, decremented once per RefreshTimeLeft tick.
    /// </summary>
    private ObscuredInt TimeLeft_Soft;

    public bool IsAlreadyClaimed { get { return isAlreadyClaimed; } set {
            isAlreadyClaimed = value;
            Claimed_GO.SetActive(isAlreadyClaimed);
        } }

    /// <summary>
    /// Opened_From and Opened_To are hours of the day, compared with the server clock's hour in
    /// Setup.
    /// </summary>
    public ObscuredInt Opened_From { get { return opened_From; } set { opened_From = value; } }
    public ObscuredInt Opened_To { get { return opened_To; } set { opened_To = value; } }

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Inclusive power check: with MinPower 100 and MaxPower 200 a total of 200 can join and 201
    /// cannot.
    /// </summary>
    public void Setup()
    {
        Join_Button.interactable = EquipManager.instance.EquipmentStats.TotalPower >= MinPower && EquipManager.instance.EquipmentStats.TotalPower <= MaxPower;
        if(DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1 || DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUMbOSS1 || DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMALbOSS1)
        {
            CheckIfAlreadyClaimed();

            DateTime DateofDay = ServerTime.GetSoftServerTime();
            int HourOfTheDay = DateofDay.Hour;
            int MinuteOfTheDay = DateofDay.Minute;
            int SecondOfTheDay = DateofDay.Second;
            Debug.Log("HourOfTheDay: " + HourOfTheDay + " Opened_From: " + Opened_From + " Opened_To: " + Opened_To);
            // Before the opening hour the countdown starts at zero, so the first tick hides the
            // banner.
            if (HourOfTheDay < Opened_From) TimeLeft_Soft = 0;
            else
            {
                // The three steps subtract (Opened_To - 1 - hour) hours, (59 - minute) minutes and
                // (60 - second) seconds, so the span from dateToFinish to now is the time until
                // Opened_To:00. With Opened_To 20 at 18:30:15 that is 1 h 29 min 45 s, or 5385
                // seconds.
                DateTime dateToFinish = DateofDay.AddHours(-1 * ((Opened_To - 1) - HourOfTheDay));
                dateToFinish = dateToFinish.AddMinutes(-1 * (59 - MinuteOfTheDay));
                dateToFinish = dateToFinish.AddSeconds(-1 * (60 - SecondOfTheDay));

                TimeSpan TimeLeft_hard = ServerTime.GetSoftServerTime().Subtract(dateToFinish);
                TimeLeft_Soft = (int)TimeLeft_hard.TotalSeconds;
            }

            // Cancels any earlier countdown first, because Setup is also rerun from SaveBossKilled
            // and a second repeating invoke would decrement TimeLeft_Soft twice per second.
            CancelInvoke();
            InvokeRepeating("RefreshTimeLeft", 0.0f, 1.0f);
        }
    }

    /// <summary>
    /// Shows the remaining time before decrementing, then hides the banner once the count reaches
    /// zero; starting from 1, the text shows one second and the banner is hidden on that same tick.
    /// </summary>
    void RefreshTimeLeft()
    {
        TimeLeft_Text.text = Utils.GetFormattedTime_Hours(TimeLeft_Soft);
        TimeLeft_Soft--;
        gameObject.SetActive(TimeLeft_Soft > 0);
    }

    public void JoinButtonClicked()
    {
        Debug.Log("Pripojuju se k dungeonu: " + DungeonType.ToString());
        MultiplayerManager.instance.StartLookingForDungeonParty(DungeonType);
    }

    /// <summary>
    /// An entry whose stored day of year equals today's counts as claimed; a missing entry or any
    /// other day does not.
    /// </summary>
    private void CheckIfAlreadyClaimed()
    {
        if(PlayerManagerCM.instance.DungeonsClaimDay.GetPropsForItem((int)DungeonType,0) != null)
        {
            if (PlayerManagerCM.instance.DungeonsClaimDay.GetPropsForItem((int)DungeonType, 0)[1] != ServerTime.GetSoftServerTime().DayOfYear)
                IsAlreadyClaimed = false;
            else IsAlreadyClaimed = true;
        }
        else IsAlreadyClaimed = false;
    }

    /// <summary>
    /// Clears the flag before granting, so a repeated call grants nothing. Each boss difficulty
    /// queues three chests in the treasure window and then releases the postponed rewards; other
    /// dungeon types only clear the flag.
    /// </summary>
    public void GiveRewardForBossDefeat()
    {
        Debug.Log("Davam Rewardsx : " + ShouldGiveReward.ToString() + ", " + DungeonType.ToString());
        if (ShouldGiveReward)
        {
            ShouldGiveReward = false;
            switch (DungeonType)
            {
                case EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMALbOSS1:
                    Debug.Log("Davam Rewards");
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_SILVER,true);
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_IRON, true);
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_WOODEN, true);
                    PlayerManagerCM.instance.GivePosponedRewards();
                    break;
                case EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUMbOSS1:
                    Debug.Log("Davam Rewards");
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_GOLD, true);
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_SILVER, true);
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_IRON, true);
                    PlayerManagerCM.instance.GivePosponedRewards();
                    break;
                case EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1:
                    Debug.Log("Davam Rewards");
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_MYTHRIL,true);
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_GOLD, true);
                    GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_SILVER, true);
                    PlayerManagerCM.instance.GivePosponedRewards();
                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// A first kill creates a [type, day of year] entry, and a kill on a new day overwrites the
    /// stored day in place. A second kill on the same day changes nothing and arms no reward. Both
    /// saving branches persist the whole list and rerun Setup to refresh the claimed marker and
    /// countdown.
    /// </summary>
    public void SaveBossKilled()
    {
        Debug.Log("Umrel BOSS!");
        if (PlayerManagerCM.instance.DungeonsClaimDay.GetPropsForItem((int)DungeonType,0) == null)
        {
            List<ObscuredInt> Item = new List<ObscuredInt>();
            Item.Add((int)DungeonType);
            Item.Add(ServerTime.GetSoftServerTime().DayOfYear);
            PlayerManagerCM.instance.DungeonsClaimDay.GetItems_List().Add(Item);
            PlayfabManagerCM.instance.SaveDataToPlayfab("DungeonsClaimDay", PlayerManagerCM.instance.DungeonsClaimDay.Items_string, true);
            ShouldGiveReward = true;
            Setup();
        } else if(PlayerManagerCM.instance.DungeonsClaimDay.GetPropsForItem((int)DungeonType,0)[1] != ServerTime.GetSoftServerTime().DayOfYear)
        {
            PlayerManagerCM.instance.DungeonsClaimDay.GetPropsForItem((int)DungeonType, 0)[1] = ServerTime.GetSoftServerTime().DayOfYear;
            PlayfabManagerCM.instance.SaveDataToPlayfab("DungeonsClaimDay", PlayerManagerCM.instance.DungeonsClaimDay.Items_string, true);
            ShouldGiveReward = true;
            Setup();
        }
    }
}
