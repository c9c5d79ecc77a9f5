/*
 * Drives one daily sign-up reward panel. It builds a fixed 30-entry table of reward types and
 * amounts, shows the entry at the path's current index plus the next five with wrap-around, and
 * switches the claim button and its visuals. SetupDailyRewards must run first, because it fills
 * the table that SetAsClaimed and FillRewards index into, then subscribes to the path's claimed
 * and changed events. Clicking claim asks BrivaVia.Lantelin.SignUp.DailyRewardPath to claim. The
 * player is credited in the claimed-event handler, which grants the type and amount last written
 * to RewardIcon, and OnDestroy removes both handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SignUpReward : MonoBehaviour {

	public GameObject ReadyToClaimClaimParticle_GO;
	public GameObject ClaimedCheck_GO;
	public GameObject ClaimText_GO;
	public Button Reward_Button;
	/// <summary>
	/// Day2_Reward through Day6_Reward, with their Day texts, preview the five table entries after
	/// the current one. RewardIcon holds the current entry and is what RewardClaimed grants.
	/// </summary>
	public EncounterRewardIcon Day2_Reward;
	public EncounterRewardIcon Day3_Reward;
	public EncounterRewardIcon Day4_Reward;
	public EncounterRewardIcon Day5_Reward;
	public EncounterRewardIcon Day6_Reward;
	public EncounterRewardIcon RewardIcon;
	public Text Day2_Text;
	public Text Day3_Text;
	public Text Day4_Text;
	public Text Day5_Text;
	public Text Day6_Text;
	/// <summary>
	/// These are parallel lists: entry i of the types and entry i of the amounts form one reward,
	/// labelled "Day i+1". AddRewards always clears and fills them together, so their counts match.
	/// </summary>
	List<EncounterReward.REWARD_TYPE> SignUpRewards_RewardTypes = new List<EncounterReward.REWARD_TYPE>();
	List<int> SignUpRewards_Amounts = new List<int>();

	/// <summary>
	/// The claimed state hides the particle and claim text, shows the check and disables the
	/// button; the unclaimed state is the reverse. It then refreshes all six icons, which throws
	/// ArgumentOutOfRangeException if AddRewards has not run yet, because both lists start empty.
	/// </summary>
	public void SetAsClaimed(bool isClaimed){
		this.ReadyToClaimClaimParticle_GO.SetActive (!isClaimed);
		this.ClaimText_GO.SetActive (!isClaimed);
		this.ClaimedCheck_GO.SetActive (isClaimed);
		this.Reward_Button.interactable = !isClaimed;
		FillRewards();
	}

	public void ClaimDailyRewardClicked() {
		// This only marks the claim on the path and updates the visuals. The player is credited in
		// RewardClaimed when the path raises CurrentRewardClaimedEvent.
		BrivaVia.Lantelin.SignUp.DailyRewardPath.ClaimCurrentReward();
		SetAsClaimed(true);
	}

	public void SetupDailyRewards() {
		// The table is rebuilt before SetAsClaimed below, which indexes into it.
		AddRewards();
		// Removing each handler before adding it keeps a single subscription when this method is
		// called again. A repeated += on its own would run RewardClaimed, and so grant the reward,
		// once per subscription.
		BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimedEvent -= RewardClaimed;
		BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimedEvent += RewardClaimed;
		BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardChangedEvent -= CurrentRewardChangedEvent;
		BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardChangedEvent += CurrentRewardChangedEvent;
		SetAsClaimed (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimed);
	}

	/// <summary>
	/// Grants whatever RewardIcon holds, so it depends on FillRewards having written the current
	/// entry there. If the current index was past the table, RewardIcon keeps its earlier values.
	/// </summary>
	void RewardClaimed() {
		PlayerManagerCM.instance.GiveReward (RewardIcon.RewardType, RewardIcon.RewardAmount);
		GUIManagerCM.instance.ShowRewardsEffect ();
		if (PlayerManagerCM.instance.LuckyPick_Claimed == 1) {
			GUIManagerCM.instance.Important_Goodies.SetActive (false);
		}
	}

	void CurrentRewardChangedEvent() {
		SetAsClaimed (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimed);
	}

	void FillRewards() {
		// RewardIcon is only updated while the current index lies inside the table, from 0 to
		// Count-1.
		if (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward <= this.SignUpRewards_RewardTypes.Count - 1) {
			Debug.Log ("Lantelin.SignUp.DailyRewardPath.CurrentReward: "+ BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward.ToString());
			this.RewardIcon.RewardType = this.SignUpRewards_RewardTypes [BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward];
			this.RewardIcon.RewardAmount = this.SignUpRewards_Amounts [BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward];
		}

		// Each of the five blocks below finds the entry k days ahead (k = 1 to 5) and wraps past
		// the end. When CurrentReward >= Count - k, the value (Count - k - CurrentReward) * -1
		// equals CurrentReward + k - Count. With Count 30 and CurrentReward 28: k = 1 gives 29
		// ("Day 30"), k = 2 gives 0 ("Day 1") and k = 3 gives 1 ("Day 2").
		int REWARD_INDEX = 0;
		if (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward >= this.SignUpRewards_RewardTypes.Count - 1) {
			REWARD_INDEX = (this.SignUpRewards_RewardTypes.Count - 1 - BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward) * -1;
		} else {
			REWARD_INDEX = BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward + 1;
		}
		// The label is the table index plus one, so after wrapping the preview shows the day of
		// the cycle rather than an offset.
		this.Day2_Text.text = "Day "+ (REWARD_INDEX + 1).ToString();
		this.Day2_Reward.RewardType = this.SignUpRewards_RewardTypes [REWARD_INDEX];
		this.Day2_Reward.RewardAmount = this.SignUpRewards_Amounts [REWARD_INDEX];

		if (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward >= this.SignUpRewards_RewardTypes.Count - 2) {
			REWARD_INDEX = (this.SignUpRewards_RewardTypes.Count - 2 - BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward) * -1;
		} else {
			REWARD_INDEX = BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward + 2;
		}
		this.Day3_Text.text = "Day "+ (REWARD_INDEX + 1).ToString();
		this.Day3_Reward.RewardType = this.SignUpRewards_RewardTypes [REWARD_INDEX];
		this.Day3_Reward.RewardAmount = this.SignUpRewards_Amounts [REWARD_INDEX];

		if (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward >= this.SignUpRewards_RewardTypes.Count - 3) {
			REWARD_INDEX = (this.SignUpRewards_RewardTypes.Count - 3 - BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward) * -1;
		} else {
			REWARD_INDEX = BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward + 3;
		}
		this.Day4_Text.text = "Day "+ (REWARD_INDEX + 1).ToString();
		this.Day4_Reward.RewardType = this.SignUpRewards_RewardTypes [REWARD_INDEX];
		this.Day4_Reward.RewardAmount = this.SignUpRewards_Amounts [REWARD_INDEX];

		if (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward >= this.SignUpRewards_RewardTypes.Count - 4) {
			REWARD_INDEX = (this.SignUpRewards_RewardTypes.Count - 4 - BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward) * -1;
		} else {
			REWARD_INDEX = BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward + 4;
		}
		this.Day5_Text.text = "Day "+ (REWARD_INDEX + 1).ToString();
		this.Day5_Reward.RewardType = this.SignUpRewards_RewardTypes [REWARD_INDEX];
		this.Day5_Reward.RewardAmount = this.SignUpRewards_Amounts [REWARD_INDEX];

		// This is the same wrap rule with k = 5. CurrentReward 25 in a 30-entry table gives (30 -
		// 5 - 25) * -1 = 0, labelled "Day 1".
		if (BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward >= this.SignUpRewards_RewardTypes.Count - 5) {
			REWARD_INDEX = (this.SignUpRewards_RewardTypes.Count - 5 - BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward) * -1;
		} else {
			REWARD_INDEX = BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentReward + 5;
		}
		this.Day6_Text.text = "Day "+ (REWARD_INDEX + 1).ToString();
		this.Day6_Reward.RewardType = this.SignUpRewards_RewardTypes [REWARD_INDEX];
		this.Day6_Reward.RewardAmount = this.SignUpRewards_Amounts [REWARD_INDEX];
	}

	/// <summary>
	/// Only plays the new-day effect; it neither rebuilds the table nor refreshes the icons.
	/// </summary>
	public void NewDayStarted() {
		GUIManagerCM.instance.ShowNewDayEffect ();
	}

	void DisplayCorrectRewards() {
	}

	/// <summary>
	/// Clearing first makes a repeated call replace the table instead of appending a second copy.
	/// The order of the Add pairs is the day order, and each type Add must be followed by its
	/// amount Add to keep the lists aligned.
	/// </summary>
	void AddRewards() {
		this.SignUpRewards_RewardTypes.Clear ();
		this.SignUpRewards_Amounts.Clear ();

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_COAL);
		this.SignUpRewards_Amounts.Add (2);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.CHEST_IRON);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (1000);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.CHEST_SILVER);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.SPELL_UNCOMMON);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (1500);

		// Gem amounts are multiplied in float by MonsterHunt.GetGemsRewardAlternation() and
		// truncated by the int cast. For example, a factor of 1.25 turns 50 into 62 (62.5
		// truncated).
		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GEMS);
		this.SignUpRewards_Amounts.Add ((int) ((float)200*MonsterHunt.GetGemsRewardAlternation()));

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_IRON);
		this.SignUpRewards_Amounts.Add (8);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (1000);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GEMS);
		this.SignUpRewards_Amounts.Add ((int) ((float)50*MonsterHunt.GetGemsRewardAlternation()));

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_COAL);
		this.SignUpRewards_Amounts.Add (10);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.CHEST_IRON);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (1500);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GEMS);
		this.SignUpRewards_Amounts.Add ((int) ((float)50*MonsterHunt.GetGemsRewardAlternation()));

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.SPELL_RARE);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_SILVER);
		this.SignUpRewards_Amounts.Add (3);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GEMS);
		this.SignUpRewards_Amounts.Add ((int) ((float)25*MonsterHunt.GetGemsRewardAlternation()));

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_IRON);
		this.SignUpRewards_Amounts.Add (10);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (2000);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.CHEST_GOLD);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (1750);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.CHEST_SILVER);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (2500);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GEMS);
		this.SignUpRewards_Amounts.Add ((int) ((float)75*MonsterHunt.GetGemsRewardAlternation()));

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.SPELL_EPIC);
		this.SignUpRewards_Amounts.Add (1);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_SILVER);
		this.SignUpRewards_Amounts.Add (5);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GEMS);
		this.SignUpRewards_Amounts.Add ((int) ((float)50*MonsterHunt.GetGemsRewardAlternation()));

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_RUBY);
		this.SignUpRewards_Amounts.Add (3);

		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.VC_GOLD);
		this.SignUpRewards_Amounts.Add (3500);

		// This is the 30th and last entry. FillRewards derives its wrap point from Count, so
		// adding or removing pairs changes the cycle length without other edits.
		this.SignUpRewards_RewardTypes.Add (EncounterReward.REWARD_TYPE.CHEST_MYTHRIL);
		this.SignUpRewards_Amounts.Add (1);
	}

	/// <summary>
	/// Unsubscribes both handlers so the path stops calling into this component once it is
	/// destroyed.
	/// </summary>
	void OnDestroy () {
		BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimedEvent -= RewardClaimed;
		BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardChangedEvent -= CurrentRewardChangedEvent;
	}

	void Update () {}
}
