/*
 * Runs a pick-one hidden reward minigame with a paid refresh and a countdown to a special prize.
 * SetupLuckySpin rebuilds the reward tables and restores the board from indexes saved in
 * PlayerManagerCM. SpinClicked hides and shuffles the rewards, then HiddenPlaceClicked reveals
 * them and grants the chosen slot. RefreshSpinClicked spends gems to draw a new board and places
 * the special prize once the countdown is used up. LuckyPick_Claimed gates this cycle: 0 allows a
 * spin and 1 allows only a refresh.
 */
using static BrivaVia.Skorepina.Currency;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LuckyPick : MonoBehaviour
{
    /// <summary>
    /// Holds the prize that AddSpecialRewardToRewards copies into a slot once
    /// PicksLeftForSpecialReward reaches zero.
    /// </summary>
    public EncounterRewardIcon RewardSpecialIcon;
    /// <summary>
    /// Slot i matches entry i of PlayerManagerCM's saved LuckyPick_Rewards list, which stores each
    /// slot's reward index.
    /// </summary>
    public List<EncounterRewardIcon> Rewards = new List<EncounterRewardIcon>();
    public List<GameObject> HiddenPlaces = new List<GameObject>();
    public GameObject HiddenPlaces_GO;
    public GameObject Rewards_GO;
    public Button Spin_Button;
    public Button RefreshSpin_Button;
    public GameObject ChoosenRewardEffect_GO;
    public Text PicksLeftForSpecialReward_Text;
    public Text RefreshPickPrice_Text;
    int picksLeftForSpecialReward;
    /// <summary>
    /// The countdown is reset to this value each time the special prize is placed on the board.
    /// </summary>
    public int SPECIAL_REWARD_PICKS_AMOUNT = 5;
    public int REFRESH_PICK_PRICE = 50;

    /// <summary>
    /// Saved indexes point into these lists by position, so their order matters across sessions.
    /// </summary>
    List<EncounterReward> PossibleRewards = new List<EncounterReward>();
    List<EncounterReward> PossibleRewardsSpecial = new List<EncounterReward>();


    public int PicksLeftForSpecialReward
    {
        get
        {
            return picksLeftForSpecialReward;
        }

        // Assigning through this setter is what keeps the label in sync. At zero or below, the
        // count label is replaced by the next-pick message.
        set
        {
            picksLeftForSpecialReward = value;
            PicksLeftForSpecialReward_Text.text = picksLeftForSpecialReward + " left";
            if (PicksLeftForSpecialReward <= 0)
            {
                PicksLeftForSpecialReward_Text.text = "Next Lucky Pick will cointain this prize!";
            }
        }
    }

    /// <summary>
    /// Shows exactly one of the two buttons when the flag is 0 or 1. Any other value hides both.
    /// </summary>
    public void RefreshLuckyPickButtons()
    {
        RefreshSpin_Button.gameObject.SetActive(PlayerManagerCM.instance.LuckyPick_Claimed == 1);
        Spin_Button.gameObject.SetActive(PlayerManagerCM.instance.LuckyPick_Claimed == 0);
    }

    void Awake()
    {
        // The price label is set once, so a later change to REFRESH_PICK_PRICE is not shown.
        RefreshPickPrice_Text.text = "x" + REFRESH_PICK_PRICE.ToString();
    }

    void Update ()
    {		
	}

    /// <summary>
    /// This overwrites one random slot with the current special prize, then draws a new special
    /// prize for the next cycle and restarts the countdown. The slot is saved as
    /// PossibleRewards.Count plus the special prize's index, so a reload keeps the prize.
    /// </summary>
    void AddSpecialRewardToRewards()
    {
        int rand = UnityEngine.Random.Range(0, Rewards.Count);
        Rewards[rand].RewardType = RewardSpecialIcon.RewardType;
        Rewards[rand].RewardAmount = RewardSpecialIcon.RewardAmount;
        // Example: with the 41 regular rewards below and a special index of 3, the slot stores
        // "44".
        PlayerManagerCM.instance.LuckyPick_Rewards.GetItems_List()[rand] = (PossibleRewards.Count + PlayerManagerCM.instance.LuckyPick_SpecialReward).ToString();
        PlayfabManagerCM.instance.SaveDataToPlayfab("LuckyPick_Rewards", PlayerManagerCM.instance.LuckyPick_Rewards.Items_string, false);
        // The slot's saved value must be built from the current special index before this redraw
        // replaces it; otherwise the saved slot would point at the next prize.
        RandomizeSpecialRewards();
        PicksLeftForSpecialReward = SPECIAL_REWARD_PICKS_AMOUNT;
        PlayfabManagerCM.instance.SaveDataToPlayfab("LuckyPick_PicksLeft", PicksLeftForSpecialReward.ToString(), false);
    }

    /// <summary>
    /// index selects the slot in Rewards and must be valid for that list.
    /// </summary>
    public void HiddenPlaceClicked(int index)
    {
        HiddenPlaces_GO.SetActive(false);
        Rewards_GO.gameObject.SetActive(true);

        ChoosenRewardEffect_GO.SetActive(true);
        // The highlight is moved under the chosen icon and reset to its origin and unit scale, so
        // it sits centered on that slot.
        ChoosenRewardEffect_GO.transform.SetParent(Rewards[index].gameObject.transform);
        ChoosenRewardEffect_GO.transform.localPosition = new Vector3(0, 0, 0);
        ChoosenRewardEffect_GO.transform.localScale = new Vector3(1, 1, 1);


        PlayerManagerCM.instance.GiveReward(Rewards[index].RewardType, Rewards[index].RewardAmount);
        GUIManagerCM.instance.ShowRewardsEffect();
        RefreshSpin_Button.gameObject.SetActive(true);
        // Each pick lowers the countdown by one. Starting at 5, the fifth pick reaches 0 and shows
        // the next-pick message.
        PicksLeftForSpecialReward--;
        // Setting the flag to 1 and saving it means a reload shows only the refresh button, so no
        // second pick is possible on this board.
        PlayerManagerCM.instance.LuckyPick_Claimed = 1;
        Debug.Log("Ukladam Lucky Pick Calimed : " + PlayerManagerCM.instance.LuckyPick_Claimed);
        PlayfabManagerCM.instance.SaveDataToPlayfab("LuckyPick_PicksLeft", PicksLeftForSpecialReward.ToString(), false);
        PlayfabManagerCM.instance.SaveDataToPlayfab("LuckyPick_Claimed", PlayerManagerCM.instance.LuckyPick_Claimed.ToString(), false);
        RefreshLuckyPickButtons();
    }

    public void SpinClicked()
    {
        HiddenPlaces_GO.SetActive(true);
        Rewards_GO.SetActive(false);
        Spin_Button.gameObject.SetActive(false);
        ShuffleRewards();
        // The goodies marker is hidden here only when the current daily reward is already claimed.
        if (BrivaVia.Skorepina.SignUp.DailyRewardPath.CurrentRewardClaimed) GUIManagerCM.instance.Important_Goodies.SetActive(false);
    }

    /// <summary>
    /// Example: with 50 gems and a price of 50 the refresh is allowed and leaves 0 gems. With 49
    /// gems, only the message is shown.
    /// </summary>
    public void RefreshSpinClicked()
    {
        if(Gems.Amount >= REFRESH_PICK_PRICE)
        {
            Gems.Amount -= REFRESH_PICK_PRICE;
            PlayerManagerCM.instance.LuckyPick_Claimed = 0;
            PlayfabManagerCM.instance.SaveDataToPlayfab("LuckyPick_Claimed", PlayerManagerCM.instance.LuckyPick_Claimed.ToString(), true);
            ChoosenRewardEffect_GO.SetActive(false);
            Spin_Button.gameObject.SetActive(true);
            RefreshSpin_Button.gameObject.SetActive(false);
            Rewards_GO.SetActive(true);
            // A fresh board is drawn before the special prize is placed, so the special slot and
            // its save overwrite one regular draw rather than being replaced by it.
            RandomizeRewards();
            if (PicksLeftForSpecialReward <= 0)
            {
                AddSpecialRewardToRewards();
            }
        }
        else
        {
            GUIManagerCM.instance.ShowGameMessage(false, "Not enough Gems!");
        }
    }

    public void RandomizeRewards()
    {
        // The saved list is cleared and rebuilt in slot order, keeping entry i paired with
        // Rewards[i].
        PlayerManagerCM.instance.LuckyPick_Rewards.GetItems_List().Clear();
        int rand = 0;
        foreach (var reward in Rewards)
        {
            // Each slot draws uniformly and independently, so duplicates are possible. Repeated
            // table entries raise a reward's chance: CHEST_WOODEN appears 4 times among 41, about
            // 10 percent per slot.
            rand = UnityEngine.Random.Range(0, PossibleRewards.Count);
            reward.RewardType = PossibleRewards[rand].RewardType;
            reward.RewardAmount = (int)PossibleRewards[rand].Amount;
            PlayerManagerCM.instance.LuckyPick_Rewards.GetItems_List().Add(rand.ToString());
        }

        RefreshLuckyPickButtons();

        PlayfabManagerCM.instance.SaveDataToPlayfab("LuckyPick_Rewards", PlayerManagerCM.instance.LuckyPick_Rewards.Items_string, false);
    }

    /// <summary>
    /// Swaps type and amount values between slots; the icon objects themselves stay in place.
    /// </summary>
    void ShuffleRewards()
    {
        int rand = 0;
        for (int i = 0; i < Rewards.Count; i++)
        {
            rand = UnityEngine.Random.Range(0, 8);
            var tmpType = Rewards[i].RewardType;
            var tmpAmount = Rewards[i].RewardAmount;
            Rewards[i].RewardType = Rewards[rand].RewardType;
            Rewards[i].RewardAmount = Rewards[rand].RewardAmount;
            Rewards[rand].RewardType = tmpType;
            Rewards[rand].RewardAmount = tmpAmount;
        }
    }

    /// <summary>
    /// Only the index is saved, so SetupLuckySpin can rebuild the prize from
    /// PossibleRewardsSpecial.
    /// </summary>
    void RandomizeSpecialRewards()
    {
        int rand = UnityEngine.Random.Range(0, PossibleRewardsSpecial.Count);
        RewardSpecialIcon.RewardType = PossibleRewardsSpecial[rand].RewardType;
        RewardSpecialIcon.RewardAmount = (int)PossibleRewardsSpecial[rand].Amount;
        PlayerManagerCM.instance.LuckyPick_SpecialReward = rand;
        PlayfabManagerCM.instance.SaveDataToPlayfab("LuckyPick_SpecialReward", PlayerManagerCM.instance.LuckyPick_SpecialReward.ToString(), false);
    }

    /// <summary>
    /// Both reward tables are rebuilt before the saved indexes are applied. The saved reward list
    /// needs at least Rewards.Count entries, each a number that is a valid PossibleRewards index,
    /// or, for the special prize's slot, PossibleRewards.Count plus its PossibleRewardsSpecial index.
    /// The saved special index must be valid for PossibleRewardsSpecial.
    /// </summary>
    public void SetupLuckySpin()
    {
        // Saved indexes refer to these positions. Reordering or inserting entries changes what
        // saved boards show. Appending shifts the offset used for special slots, because that
        // offset is PossibleRewards.Count.
        PossibleRewards.Clear();
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 10));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 250));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 100));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 150));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 5000));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1000));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 500));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 400));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 750));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 1250));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GEMS, (int)(1 * MonsterHunt.GetGemsRewardAlternation())));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GEMS, (int)(5 * MonsterHunt.GetGemsRewardAlternation())));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GEMS, (int)(20 * MonsterHunt.GetGemsRewardAlternation())));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, 3));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, 2));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_COAL, 5));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, 3));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, 4));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON, 3));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_IRON, 5));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, 5));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_UNCOMMON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_UNCOMMON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_UNCOMMON, 3));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_RARE, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, 1));
        PossibleRewards.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_GOLD, 1));

        PossibleRewardsSpecial.Clear();
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GOLD, 50000));
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_MYTHRIL, 1));
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_GOLD, 1));
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_RUBY, 10));
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_SILVER, 50));
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.VC_GEMS, (int)(1000 * MonsterHunt.GetGemsRewardAlternation())));
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_EPIC, 5));
        PossibleRewardsSpecial.Add(new EncounterReward(EncounterReward.REWARD_TYPE.SPELL_LEGENDARY, 1));

        ChoosenRewardEffect_GO.SetActive(false);
        // The combined list has the 41 regular rewards first and the 8 special ones after, so a
        // saved 44 resolves to PossibleRewardsSpecial[3].
        List<EncounterReward> savedRewards = new List<EncounterReward>(PossibleRewards);
        savedRewards.AddRange(PossibleRewardsSpecial);
        for (int i = 0; i < Rewards.Count; i++)
        {
            Rewards[i].RewardType = savedRewards[int.Parse(PlayerManagerCM.instance.LuckyPick_Rewards.GetItems_List()[i])].RewardType;
            Rewards[i].RewardAmount = (int)savedRewards[int.Parse(PlayerManagerCM.instance.LuckyPick_Rewards.GetItems_List()[i])].Amount;
        }
        // Restoring through the property also refreshes the countdown label.
        PicksLeftForSpecialReward = PlayerManagerCM.instance.LuckyPick_PicksLeft;
        RewardSpecialIcon.RewardType = PossibleRewardsSpecial[PlayerManagerCM.instance.LuckyPick_SpecialReward].RewardType;
        RewardSpecialIcon.RewardAmount = (int)PossibleRewardsSpecial[PlayerManagerCM.instance.LuckyPick_SpecialReward].Amount;
        RefreshLuckyPickButtons();
    }
}
