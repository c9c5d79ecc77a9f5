/*
 * Keeps the treasury of reward chests in step with the saved list in
 * PlayerManagerCM.TreasureChests_Current, where each chest is a list of longs holding type,
 * opening time and ID. Adding a chest writes to that list, rebuilds every chest object through
 * InitTreasureChests and saves to Playfab. Trashing or claiming removes the entry, saves, and
 * reruns the state refresh, so that while one chest is unlocking the others show idle. Opening a
 * chest rolls rewards from the matching reward set with at most one item per chest, and empty
 * picklock slots are refilled by chained dice rolls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using BrivaVia;

public class TreasureRewards : MonoBehaviour
{
    /// <summary>
    /// Treasury capacity: AddRewardChest warns when the count reaches MAX_CHEST_AMOUNT-1 and offers
    /// a replacement once the count equals it.
    /// </summary>
    public const int MAX_CHEST_AMOUNT = 6;

    /// <summary>
    /// Parent of the chest objects; InitTreasureChests destroys all of its children before
    /// rebuilding.
    /// </summary>
    public GameObject RewardChests_Panel_GO;

    /// <summary>
    /// Base number of rewards rolled per opened chest. It is public, so a value set in the Unity
    /// inspector replaces the 5 here; the hunt perk adds one more.
    /// </summary>
    public int AMOUN_OF_REWARDS_IN_CHEST = 5;

    /// <summary>
    /// Destroys Reward Chests in treasury and instantiates new ones according to list in PlayerData.cs. Should be called after gaining new chest.
    /// </summary>
    public void InitTreasureChests()
    {
        // This method only ever hides this indicator; it never turns it back on.
        GUIManagerCM.instance.Important_TreasureChests.SetActive(false);

        // Clearing the list together with destroying the panel children keeps RewardChests
        // pointing only at chest objects built in this pass.
        RewardChests.Clear();

        //first destroy all remaining chests
        PrefabManager.instance.DestroyAllChildren(RewardChests_Panel_GO.transform);


        //create new chests from items to guarantee persistance (if app got closed and waked up again)
        foreach (List<long> chestProps in PlayerManagerCM.instance.TreasureChests_Current.GetItems_List())
        {
            // Each stored entry becomes exactly one chest object, in the saved list's order, so
            // the treasury shown always matches the saved data.
            GameObject rewardChest_GO = GameObject.Instantiate(PrefabManager.instance.RewardChest_Prefab) as GameObject;

            RewardChest chestProperties = rewardChest_GO.GetComponent<RewardChest>();

            rewardChest_GO.gameObject.transform.SetParent(RewardChests_Panel_GO.transform);


            // Entry layout as AddRewardChest writes it: [0] chest type as a REWARD_TYPE value, [1]
            // opening time (-1 for a new chest), [2] chest ID. An entry with fewer than three
            // values throws here.
            chestProperties.OpeningTime = chestProps[1];
            chestProperties.ChestType = (EncounterReward.REWARD_TYPE)((int)chestProps[0]);
            chestProperties.ChestID = chestProps[2];

            RewardChests.Add(chestProperties);
        }

        // States are set only after every chest is in RewardChests, because the refresh must see
        // any chest that is already unlocking.
        RefreshChestsToIdleOrTapToUnlock();

        // An empty saved list leaves the panel without chests and the indicator hidden.
        if (PlayerManagerCM.instance.TreasureChests_Current.GetItems_List().Count == 0)
        {
            GUIManagerCM.instance.Important_TreasureChests.SetActive(false);
        }
    }

    /// <summary>
    /// Live chest components. InitTreasureChests rebuilds them from the saved list, and TrashChest
    /// and ClaimTreasureChest remove single entries.
    /// </summary>
    public List<RewardChest> RewardChests = new List<RewardChest>();

    /// <summary>
    /// Checks if any chest in treasury is currently being unlocked
    /// </summary>
    public bool IsAnyChestOpeningInProgress()
    {
        // Scans the whole list without stopping early; an empty list gives false.
        bool isOpeningInProgress = false;

        foreach (RewardChest chest in RewardChests)
        {
            if (chest.ChestState == RewardChest.CHEST_STATE.UNLOCKING_IN_PROGRESS)
                isOpeningInProgress = true;
        }

        return isOpeningInProgress;
    }

    /// <summary>
    /// Only IDLE and TAP_TO_UNLOCK are switched; other states stay. Example: with A unlocking and B
    /// tap-to-unlock, B becomes idle; once A is removed, the next refresh returns B to
    /// tap-to-unlock.
    /// </summary>
    public void RefreshChestsToIdleOrTapToUnlock()
    {
        // Computed once before the loop; the loop changes only IDLE and TAP_TO_UNLOCK, so it
        // cannot alter this result.
        bool openingInProgress = IsAnyChestOpeningInProgress();

        Debug.Log("openingInProgress : " + openingInProgress.ToString());
        
        foreach (RewardChest chest in RewardChests)
        {
            if (openingInProgress == true)
            {
                if (chest.ChestState == RewardChest.CHEST_STATE.TAP_TO_UNLOCK)
                    chest.ChestState = RewardChest.CHEST_STATE.IDLE;
            }
            else
            {
                if (chest.ChestState == RewardChest.CHEST_STATE.IDLE)
                    chest.ChestState = RewardChest.CHEST_STATE.TAP_TO_UNLOCK;
            }
        }
    }

    public void SetChestsRemainingOpeningTime()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Creates new reward chest from prefab, grants properties according to reason of accuiring
    /// </summary>
    /// <param name="chestType"></param>
    public void AddRewardChest(EncounterReward.REWARD_TYPE chestType)
    {
        // With MAX_CHEST_AMOUNT at 6, a count of 5 means this chest fills the last slot, so the
        // warning appears together with the add below.
        if (RewardChests.Count == MAX_CHEST_AMOUNT-1)
        {
            GUIManagerCM.instance.ShowGameMessage(false, "Treasury is full! Open your chests to free up space!");
        }

        if(RewardChests.Count < MAX_CHEST_AMOUNT)
        {
            // Built in the layout InitTreasureChests reads: type, opening time -1, then a random
            // ID. Random.Range with int arguments excludes its upper bound, so the ID lies in 0 to
            // Int32.MaxValue - 8.
            List<long> reward = new List<long>();

            reward.Add((long)chestType);
            reward.Add((long)-1);
            reward.Add(UnityEngine.Random.Range(0, Int32.MaxValue - 7));


            // The saved list changes first. InitTreasureChests then rebuilds all chest objects
            // from it, so RewardChests.Count grows by one before the save.
            PlayerManagerCM.instance.TreasureChests_Current.GetItems_List().Add(reward);

            InitTreasureChests();

            SaveTreasureChestsToPF();
        }
        else//if treasury is full, replace new with worst
        {
            // May be null if every chest is unlocking or ready to claim; the new chest is then
            // discarded.
            RewardChest worstChest = GetWorstChestInTreasury();

            // With no candidate, the player is never prompted and only sees the lost-chest
            // message.
            if (worstChest == null)
            {
                DicardNewChest();
                return;
            }

            // Nothing is added until the player answers. Confirming calls
            // TrashWorstChestAndAddNew, and declining calls DicardNewChest.
            GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Replace Chest", "You gained a new chest but your treasury is full! Do you want to replace your worst chest, <color=\"orange\">" + PrefabManager.instance.GetChestName(worstChest.ChestType) + "</color> with your new <color=\"orange\">" + PrefabManager.instance.GetChestName(chestType) + "</color>?", () => { this.TrashWorstChestAndAddNew(chestType); }, () => { this.DicardNewChest(); });
        }
    }

    /// <summary>
    /// Only informs the player; the new chest was never written to any list, so nothing needs
    /// undoing.
    /// </summary>
    private void DicardNewChest()
    {
        GUIManagerCM.instance.ShowGameMessage(false, "Chest lost! Treasury is full!");
    }


    private void TrashWorstChestAndAddNew(EncounterReward.REWARD_TYPE chestType)
    {
        // The worst chest is looked up again when the player confirms, so it reflects the chest
        // states at that moment. If none qualifies, TrashChest does nothing and the call below
        // prompts again.
        TrashChest(GetWorstChestInTreasury());

        // After a trash the count is 5, one below the limit, so this call takes the add branch and
        // also shows the full-treasury warning.
        AddRewardChest(chestType);
    }

    /// <summary>
    /// Returns worst chest in treasury (Bronze -> Silver -> Gold)
    /// </summary>
    /// <returns></returns>
    private RewardChest GetWorstChestInTreasury()
    {
        // Only chests that are neither READY_TO_BE_CLAIMED nor UNLOCKING_IN_PROGRESS compete, and
        // the lowest ChestType value wins. Example: types with values 3, 1 (unlocking) and 2 give
        // the chest with 2. It returns null when there are no candidates.
        RewardChest worstChest = null;

        foreach(RewardChest chest in RewardChests)
        {
            if(chest.ChestState != RewardChest.CHEST_STATE.READY_TO_BE_CLAIMED && chest.ChestState != RewardChest.CHEST_STATE.UNLOCKING_IN_PROGRESS)
            {
                if (worstChest == null)
                    worstChest = chest;
                else
                    worstChest = GetWorseOrSameChest(worstChest, chest);
            }
        }//loop
        return worstChest;
    }


    /// <summary>
    /// Compares two chests and returns worse or equal
    /// </summary>
    private RewardChest GetWorseOrSameChest(RewardChest chestA, RewardChest chestB)
    {
        // Uses <=, so on a tie the chest already held as worst is kept, and the first lowest chest
        // in list order wins.
        if((int)chestA.ChestType <= (int)chestB.ChestType)
        {
            return chestA;
        } 
        else//chestB must be better
        {
            return chestB;
        }
    }

    #region managing chests

    /// <summary>
    /// Called after each change this class makes to TreasureChests_Current.
    /// </summary>
    public void SaveTreasureChestsToPF()
    {
        // One save key per hero type; for any other HeroType value nothing is saved.
        if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
            PlayfabManagerCM.instance.SaveDataToPlayfab("TreasureChests_Warrior", PlayerManagerCM.instance.TreasureChests_Current.Items_string, true);
        if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
            PlayfabManagerCM.instance.SaveDataToPlayfab("TreasureChests_Mage", PlayerManagerCM.instance.TreasureChests_Current.Items_string, true);
        if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
            PlayfabManagerCM.instance.SaveDataToPlayfab("TreasureChests_Priest", PlayerManagerCM.instance.TreasureChests_Current.Items_string, true);
    }

    #endregion



    #region awarding chests

    /// <summary>
    /// Returns true if reward is an item of any rarity
    /// </summary>
    private bool IsItemReward(EncounterReward reward)
    {
        // Any reward type outside these five may appear any number of times in one chest.
        return reward.RewardType == EncounterReward.REWARD_TYPE.ITEM_COMMON
            || reward.RewardType == EncounterReward.REWARD_TYPE.ITEM_UNCOMMON
            || reward.RewardType == EncounterReward.REWARD_TYPE.ITEM_RARE
            || reward.RewardType == EncounterReward.REWARD_TYPE.ITEM_EPIC
            || reward.RewardType == EncounterReward.REWARD_TYPE.ITEM_LEGENDARY;
    }

    /// <summary>
    /// Rolls numberOfDrops rewards from the set that matches chestType, then either grants them now
    /// or queues them as postponed rewards. It neither removes a chest nor saves the treasury.
    /// </summary>
    public void GiveTreasureContent(EncounterReward.REWARD_TYPE chestType, bool postponed = false)
    {
        // Despite the name, this turns true once an item has been added, and from then on it
        // blocks further items in this chest.
        bool itemRollAllowed = false;

        //---check for additional rewards bonus---

        int numberOfDrops = AMOUN_OF_REWARDS_IN_CHEST;
        // Example: with AMOUN_OF_REWARDS_IN_CHEST at 5 and today's perk being
        // CHEST_BONUS_REWARDS_1, 6 rewards are rolled.
        if(MonsterHunt.HasPlayerPerkActivated())
        {
            if(MonsterHunt.GetTodaysPerk() == HuntPerk.PERK_TYPE.CHEST_BONUS_REWARDS_1)
            {
                numberOfDrops += 1;
            }
         }

        int rollIndex;

        //---grant rewards---

        List<EncounterReward> rewardsToGive = new List<EncounterReward>();

        // The five chest cases differ only in the reward set they roll from and the stat counter
        // they increase; the Mythril case also runs two extra checks.
        switch (chestType)
        {
            case EncounterReward.REWARD_TYPE.CHEST_WOODEN: //----WOODEN----

                // Each pass rolls a uniform index into the set, and the same entry may be added
                // more than once. A second item decrements i so the pass repeats, which keeps the
                // reward count at numberOfDrops with at most one item.
                for (int i = 0; i < numberOfDrops; i++)
                {
                    rollIndex = UnityEngine.Random.Range(0, UtilsManager.instance.RewardSet_TreasureChest_Wooden.Count);

                    //Item allowed only once in one chest
                    if (IsItemReward(UtilsManager.instance.RewardSet_TreasureChest_Wooden[rollIndex]))
                    {
                        if (itemRollAllowed == false)
                        {
                            itemRollAllowed = true;
                            rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Wooden[rollIndex]);
                        }
                        else
                        {
                            Debug.Log("OOOPS!!! 2 ITEMS IN ONE CHEST!");
                            // Repeating the pass rather than skipping it still gives the chest its
                            // full count of rewards.
                            i--; //re-roll
                        }
                    }
                    else
                    {
                        rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Wooden[rollIndex]);
                    }
                }//roll

                // When postponed, rewards are queued in PlayerManagerCM instead of granted;
                // ClaimTreasureChest calls GivePosponedRewards right afterwards.
                foreach (EncounterReward reward in rewardsToGive)
                {
                    if (!postponed)
                        PlayerManagerCM.instance.GiveReward(reward.RewardType, (int)reward.Amount);
                    else
                        PlayerManagerCM.instance.AddToPosponedRewards(reward.RewardType, (int)reward.Amount);
                }

                // Counted once per opened chest, whether its rewards were granted or postponed.
                Lantelin.Stats.WoodenChests_Opened.Add(1);
                break;

            // Same roll and grant steps as the wooden case, using the iron reward set.
            case EncounterReward.REWARD_TYPE.CHEST_IRON: //----IRON----

                for (int i = 0; i < numberOfDrops; i++)
                {
                    rollIndex = UnityEngine.Random.Range(0, UtilsManager.instance.RewardSet_TreasureChest_Iron.Count);
                    //Item allowed only once in one chest
                    if (IsItemReward(UtilsManager.instance.RewardSet_TreasureChest_Iron[rollIndex]))
                    {
                        if (itemRollAllowed == false)
                        {
                            itemRollAllowed = true;
                            rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Iron[rollIndex]);
                        }
                        else
                        {
                            Debug.Log("OOOPS!!! 2 ITEMS IN ONE CHEST!");
                            i--; //re-roll
                        }
                    }
                    else
                    {
                        rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Iron[rollIndex]);
                    }
                }//roll

                foreach (EncounterReward reward in rewardsToGive)
                {
                    if (!postponed)
                        PlayerManagerCM.instance.GiveReward(reward.RewardType, (int)reward.Amount);
                    else
                        PlayerManagerCM.instance.AddToPosponedRewards(reward.RewardType, (int)reward.Amount);
                }

                Lantelin.Stats.IronChests_Opened.Add(1);
                break;

            case EncounterReward.REWARD_TYPE.CHEST_SILVER:  //----SILVER----

                for (int i = 0; i < numberOfDrops; i++)
                {
                    rollIndex = UnityEngine.Random.Range(0, UtilsManager.instance.RewardSet_TreasureChest_Silver.Count);
                    //Item allowed only once in one chest
                    if (IsItemReward(UtilsManager.instance.RewardSet_TreasureChest_Silver[rollIndex]))
                    {
                        if (itemRollAllowed == false)
                        {
                            itemRollAllowed = true;
                            rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Silver[rollIndex]);
                        }
                        else
                        {
                            Debug.Log("OOOPS!!! 2 ITEMS IN ONE CHEST!");
                            i--; //re-roll
                        }
                    }
                    else
                    {
                        rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Silver[rollIndex]);
                    }
                }//roll

                foreach (EncounterReward reward in rewardsToGive)
                {
                    if (!postponed)
                        PlayerManagerCM.instance.GiveReward(reward.RewardType, (int)reward.Amount);
                    else
                        PlayerManagerCM.instance.AddToPosponedRewards(reward.RewardType, (int)reward.Amount);
                }

                Lantelin.Stats.SilverChests_Opened.Add(1);
                break;

            case EncounterReward.REWARD_TYPE.CHEST_GOLD: // ----GOLD----

                for (int i = 0; i < numberOfDrops; i++)
                {
                    rollIndex = UnityEngine.Random.Range(0, UtilsManager.instance.RewardSet_TreasureChest_Golden.Count);

                    //Item allowed only once in one chest
                    if (IsItemReward(UtilsManager.instance.RewardSet_TreasureChest_Golden[rollIndex]))
                    {
                        if (itemRollAllowed == false)
                        {
                            itemRollAllowed = true;
                            rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Golden[rollIndex]);
                        }
                        else
                        {
                            Debug.Log("OOOPS!!! 2 ITEMS IN ONE CHEST!");
                            i--; //re-roll
                        }
                    }
                    else
                    {
                        rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Golden[rollIndex]);
                    }
                }//roll

                foreach (EncounterReward reward in rewardsToGive)
                {
                    if (!postponed)
                        PlayerManagerCM.instance.GiveReward(reward.RewardType, (int)reward.Amount);
                    else
                        PlayerManagerCM.instance.AddToPosponedRewards(reward.RewardType, (int)reward.Amount);
                }

                Lantelin.Stats.GoldenChests_Opened.Add(1);
                break;
            case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL: // ----MYTHRIL----

                for (int i = 0; i < numberOfDrops; i++)
                {
                    rollIndex = UnityEngine.Random.Range(0, UtilsManager.instance.RewardSet_TreasureChest_Mythril.Count);

                    //Item allowed only once in one chest
                    if (IsItemReward(UtilsManager.instance.RewardSet_TreasureChest_Mythril[rollIndex]))
                    {
                        if (itemRollAllowed == false)
                        {
                            itemRollAllowed = true;
                            rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Mythril[rollIndex]);
                        }
                        else
                        {
                            Debug.Log("OOOPS!!! 2 ITEMS IN ONE CHEST!");
                            i--; //re-roll
                        }
                    }
                    else
                    {
                        rewardsToGive.Add(UtilsManager.instance.RewardSet_TreasureChest_Mythril[rollIndex]);
                    }
                }//roll

                foreach (EncounterReward reward in rewardsToGive)
                {
                    if (!postponed)
                        PlayerManagerCM.instance.GiveReward(reward.RewardType, (int)reward.Amount);
                    else
                        PlayerManagerCM.instance.AddToPosponedRewards(reward.RewardType, (int)reward.Amount);
                }

                Lantelin.Stats.MythrilChests_Opened.Add(1);
                // Mythril is the only chest type that runs these two PlayfabManagerCM calls after
                // counting the open.
                PlayfabManagerCM.instance.CheckIfPlayerIsCheaterBySpecialRules_1();
                PlayfabManagerCM.instance.CheckIfPlayerIsCheaterBySpecialRules_2();

                break;

            // An unknown type grants and counts nothing, yet the rewards effect below still runs
            // when not postponed.
            default:
                Debug.LogWarning("NOT A CHEST!!! Wrong ID passed to Reward Chests! ATTENTION!!");
                break;
        }

        // Skipped when postponed, which leaves any display to the caller.
        if (!postponed)
            GUIManagerCM.instance.ShowRewardsEffect();
    }

    /// <summary>
    /// Destroys chest without giving rewards
    /// </summary>
    /// <param name="chestToTrash"></param>
    public void TrashChest(RewardChest chestToTrash)
    {
        // A null chest, which GetWorstChestInTreasury can return, makes this a silent no-op.
        if (chestToTrash != null)
        {
            RewardChests.Remove(chestToTrash);

            // The stored entry is found by ChestID with index argument 2, the slot where
            // AddRewardChest puts the ID, and is then removed from the saved list.
            List<long> chestItemProps = PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(chestToTrash.ChestID, 2);

            PlayerManagerCM.instance.TreasureChests_Current.GetItems_List().Remove(chestItemProps);

            SaveTreasureChestsToPF();

            // The chest is already out of RewardChests here, so if it was the unlocking one, the
            // remaining chests return to tap-to-unlock.
            RefreshChestsToIdleOrTapToUnlock();
            Destroy(chestToTrash.gameObject);

            GUIManagerCM.instance.ChestInfoWindow.HideChestInfo();
            GUIManagerCM.instance.ShowGameMessage(false, "Chest trashed!");
        }
    }

    /// <summary>
    /// Destroys chest to free up treasury space and grants its content.
    /// </summary>
    /// <param name="claimedChest"></param>
    public void ClaimTreasureChest(RewardChest claimedChest)
    {
        // Same removal steps as TrashChest but without its null check, so the caller must pass a
        // real chest.
        RewardChests.Remove(claimedChest);

        //remove stored data
        List<long> chestItemProps = PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem(claimedChest.ChestID, 2);
        PlayerManagerCM.instance.TreasureChests_Current.GetItems_List().Remove(chestItemProps);
        SaveTreasureChestsToPF();

        RefreshChestsToIdleOrTapToUnlock();
        Destroy(claimedChest.gameObject);


        // Contents are queued with postponed set to true, and then all of them are granted at once
        // by the next call.
        GiveTreasureContent(claimedChest.ChestType, true);

        PlayerManagerCM.instance.GivePosponedRewards();


        // Hidden after every claim, as InitTreasureChests also does.
        GUIManagerCM.instance.Important_TreasureChests.SetActive(false);
    }

    #endregion



    #region picklocks

    /// <summary>
    /// Adds picklocks to stock, if there is not enough.
    /// </summary>
    public void AddPicklocks()
    {
        // Slots 0 to 2 of Picklocks hold numeric strings, and "-1" marks an empty slot;
        // Int32.Parse throws a FormatException on anything non-numeric. Only empty slots are
        // refilled, so existing values stay as they are.
        if (Int32.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[0]) == -1)
        {
            // Each later branch runs only if every earlier RollDice call failed, so higher values
            // need more failed rolls; 5 is the fallback when all four fail.
            if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[0] = "1";
            }
            else if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[0] = "2";
            }
            else if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[0] = "3";
            }
            else if (PrefabManager.instance.RollDice(0.75f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[0] = "4";
            }
            else
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[0] = "5";
            }
        }

        // Slot 1 follows the same chain as slot 0.
        if (Int32.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[1]) == -1)
        {
            if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[1] = "1";
            }
            else if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[1] = "2";
            }
            else if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[1] = "3";
            }
            else if (PrefabManager.instance.RollDice(0.5f))
            {
                // Slot 1 uses 0.5 for this fourth roll, where slots 0 and 2 use 0.75.
                PlayerManagerCM.instance.Picklocks.GetItems_List()[1] = "4";
            }
            else
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[1] = "5";
            }
        }


        // Slot 2 matches slot 0, including 0.75 on the fourth roll.
        if (Int32.Parse(PlayerManagerCM.instance.Picklocks.GetItems_List()[2]) == -1)
        {
            if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[2] = "1";
            }
            else if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[2] = "2";
            }
            else if (PrefabManager.instance.RollDice(0.5f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[2] = "3";
            }
            else if (PrefabManager.instance.RollDice(0.75f))
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[2] = "4";
            }
            else
            {
                PlayerManagerCM.instance.Picklocks.GetItems_List()[2] = "5";
            }
        }

        // Saves all three slots together under one Playfab key, whether or not any slot changed.
        PlayfabManagerCM.instance.SaveDataToPlayfab("Picklocks", PlayerManagerCM.instance.Picklocks.Items_string, false);
    }

    #endregion
}
