/*
 * Drives the treasury, chests, lock-picks, Lucky Pick, the sign-up path, loyalty cards and the
 * monster hunt through clicks, while moving PlayFabClientAPI.ServerClockAhead to stand for days
 * passing. NewPlayer sets the server clock to noon before the first start, so a later
 * ComeBackAfter of an hour or two stays on the same server day and one of a day crosses exactly
 * one. ComeBackAfter reloads the main scene and waits for a new login log line before the test
 * goes on. Chests is the treasury window's list, and Stored is the saved list of type and
 * opening-time pairs, which the tests keep in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivaVia;
using PlayFab;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using CHEST = EncounterReward.REWARD_TYPE;
using STATE = RewardChest.CHEST_STATE;

/// <summary>Treasury and chests, lock-picks, the 500-gold chest, Lucky Pick, the sign-up calendar, loyalty cards, the monster hunt.</summary>
public class TreasuryTests : GameTest
{
	static bool TryTap(string name) { return Program.Command(new[] { "click", name }); }
	static void Tap(string name) { Assert.True(TryTap(name), name); Run(0.5f); }
	/// <summary>
	/// Checks that the button is clickable and active, then invokes its handler directly, so a
	/// chest can be tapped by object rather than by name.
	/// </summary>
	static void Tap(Button button) { Assert.True(button.interactable && button.isActiveAndEnabled, button.name); button.onClick.Invoke(); Run(0.5f); }
	static bool Shown(string name) { return Program.Find(name) != null; }

	static int Gold { get { return Lantelin.Currency.Gold.Amount; } }
	static int Gems { get { return Lantelin.Currency.Gems.Amount; } }
	static List<RewardChest> Chests { get { return GUIManagerCM.instance.TreasureRewardsWindow.RewardChests; } }
	static List<List<long>> Stored { get { return PlayerManagerCM.instance.TreasureChests_Current.GetItems_List(); } }
	/// <summary>
	/// Counts the login lines so far. ComeBackAfter waits for this number to grow.
	/// </summary>
	static int Logins { get { return PlayerLoop.Logged.Count(l => l.Contains("logged in and loaded")); } }

	/// <summary>The reward pop-ups shown since the given count of them, and the gold they list.</summary>
	static int RewardsShown { get { return PlayerLoop.Logged.Count(l => l.StartsWith("Reward: ")); } }
	static string[] RewardsSince(int shown) { return PlayerLoop.Logged.Where(l => l.StartsWith("Reward: ")).Skip(shown).ToArray(); }
	/// <summary>
	/// Adds the N from lines shaped "Reward: N Gold, 0 Exp". For example, "Reward: 25 Gold, 0 Exp"
	/// adds 25.
	/// </summary>
	static int GoldIn(string[] rewards) { return rewards.Where(r => r.EndsWith(" Gold, 0 Exp")).Sum(r => int.Parse(r.Split(' ')[1])); }

	/// <summary>A new player starts the game at noon on the server's day, so that an hour or two later is the same day, and skips the tutorial.</summary>
	static void NewPlayer()
	{
		// Adds the difference between noon and the server's current time of day. A server at 15:30
		// gets -3:30 added and reads 12:00.
		PlayFabClientAPI.ServerClockAhead += TimeSpan.FromHours(12) - DateTime.UtcNow.Add(PlayFabClientAPI.ServerClockAhead).TimeOfDay;
		StartMainScene();
		Run(1);
		Tap("SkipTutorial_Button");
	}

	/// <summary>The player comes back later: the server's clock has moved on, and the game starts again and logs in.</summary>
	static void ComeBackAfter(TimeSpan later)
	{
		// The offset only grows, so time never runs backwards between returns.
		PlayFabClientAPI.ServerClockAhead += later;
		int logins = Logins;
		PlayerLoop.LoadScene(Scenes.Main);
		// Waits up to 600 frames at 30 fps (20 simulated seconds) for a new login line.
		for (int i = 0; i < 600 && Logins == logins; i++) Run(1f / 30f);
		Assert.True(Logins > logins);
		Run(1);
	}

	/// <summary>Chests won (as an encounter's reward gives them), then the treasury opened.</summary>
	static void WinChestsAndOpenTreasury(params CHEST[] chests)
	{
		// Grants each chest as a reward, shows the pop-ups, and only then opens the treasury.
		foreach (CHEST chest in chests) PlayerManagerCM.instance.GiveReward(chest, 1);
		GUIManagerCM.instance.ShowRewardsEffect();
		Run(1);
		Tap("Treasures");
	}

	static void StartUnlocking(RewardChest chest)
	{
		Tap(chest.ChestButton);
		Tap("StartUnlocking");
		Run(1.5f);
		Assert.Equal(STATE.UNLOCKING_IN_PROGRESS, chest.ChestState);
	}

	[Fact]
	public void TreasuryUnlocksOneChestOpensAnotherForGemsAndPaysItsContents()
	{
		NewPlayer();
		WinChestsAndOpenTreasury(CHEST.CHEST_IRON, CHEST.CHEST_WOODEN);
		// New chests all wait for a tap. Once one is unlocking, the others are IDLE.
		Assert.All(Chests, c => Assert.Equal(STATE.TAP_TO_UNLOCK, c.ChestState));
		RewardChest iron = Chests[0], wooden = Chests[1];
		StartUnlocking(iron);
		// An iron chest takes 180 minutes, and its opening time is saved in the second value of
		// its stored pair.
		Assert.InRange(iron.TimeLeft.TotalMinutes, 179, 180);
		Assert.Equal((long)iron.OpeningTime, Stored[0][1]);
		Assert.Equal(STATE.IDLE, wooden.ChestState);

		// The other chest cannot start now, but opens at once for its full price in gems.
		Tap(wooden.ChestButton);
		Assert.False(Shown("StartUnlocking"));
		// While another chest is unlocking, this one can only be bought, here for 6 gems.
		Assert.Equal("6", GUIManagerCM.instance.ChestInfoWindow.OpenForGems_SomeOtherChestAlreadyInProgress_Text.text);
		Tap("QuickUnlock");
		Run(1);
		// A new player starts with 100 gems.
		Assert.Equal(100 - 6, Gems);
		Assert.Equal(STATE.READY_TO_BE_CLAIMED, wooden.ChestState);

		int shown = RewardsShown, gold = Gold;
		// Claiming removes the chest from both lists and shows five rewards. Gold grows by the
		// gold those rewards list.
		Tap(wooden.ChestButton);
		Run(3);
		Assert.Equal(new[] { iron }, Chests);
		Assert.Single(Stored);
		Assert.Equal(1, Lantelin.Stats.WoodenChests_Opened.Overall);
		Assert.Equal(5, RewardsSince(shown).Length);
		Assert.Equal(gold + GoldIn(RewardsSince(shown)), Gold);

		// Trashing a chest asks first, then empties its slot.
		Tap(iron.ChestButton);
		// Trashing needs the prompt's confirmation.
		Tap("TrashChest");
		Tap("PromptOk");
		Assert.Empty(Chests);
		Assert.Empty(Stored);
	}

	[Fact]
	public void ChestUnlocksOnlyAfterItsTimeAndItsPriceFallsWithTheTimeLeft()
	{
		NewPlayer();
		WinChestsAndOpenTreasury(CHEST.CHEST_IRON);
		StartUnlocking(Chests[0]);
		// The full 180 minutes cost 18 gems. With 90 minutes left the price is 9, falling in step
		// with the time left.
		Assert.Equal(18, (int)Chests[0].ActualPriceToOpen);

		ComeBackAfter(TimeSpan.FromMinutes(90));
		Tap("Treasures");
		Run(1.5f);
		Assert.Equal(STATE.UNLOCKING_IN_PROGRESS, Chests[0].ChestState);
		Assert.InRange(Chests[0].TimeLeft.TotalMinutes, 88, 90);
		Assert.Equal(9, (int)Chests[0].ActualPriceToOpen);

		// 90 plus 91 minutes passes the 180, so the chest is ready.
		ComeBackAfter(TimeSpan.FromMinutes(91));
		Assert.Equal(STATE.READY_TO_BE_CLAIMED, Chests[0].ChestState);
	}

	[Fact]
	public void HuntPerkIsClaimedOnceADayAndShortensChestUnlocking()
	{
		// A server day whose perk halves chest unlocking.
		PlayFabClientAPI.ServerClockAhead = TimeSpan.FromDays(Enumerable.Range(0, 40).First(d => DateTime.UtcNow.AddDays(d).DayOfYear % 15 == 12));
		NewPlayer();
		Assert.Equal(HuntPerk.PERK_TYPE.FASTER_CHEST_OPENING_50, MonsterHunt.GetTodaysPerk());
		Tap("MonsterHunt");
		Run(1);
		Assert.Equal("Picklock Grandmaster", Program.Find("PerkTitle_Text").GetComponent<Text>().text);
		Tap("ClaimPerk");
		Assert.False(Shown("ClaimPerk"));
		Tap("MonsterHunt_Back");
		// Once claimed and left, no MonsterHunt object remains under the UI screens.
		Assert.Empty(GUIManagerCM.instance.UI_Screens.GetComponentsInChildren<MonsterHunt>(true));
		WinChestsAndOpenTreasury(CHEST.CHEST_WOODEN);
		StartUnlocking(Chests[0]);
		// With the perk, the wooden chest unlocks in about 30 minutes.
		Assert.InRange(Chests[0].TimeLeft.TotalMinutes, 29, 30);

		// Later the same day the perk stays claimed; the next day brings a new perk to claim.
		ComeBackAfter(TimeSpan.FromHours(1));
		Tap("MonsterHunt");
		Run(1);
		Assert.False(Shown("ClaimPerk"));
		ComeBackAfter(TimeSpan.FromDays(1));
		Tap("MonsterHunt");
		Run(1);
		Assert.True(Shown("ClaimPerk"));
	}

	[Fact]
	public void WonEncounterCountsKillsOfTodaysHuntedEnemy()
	{
		NewPlayer();
		Tap("Explore");
		Tap("Map_Chapter_1");
		List<PrefabManager.HERO_TYPE> enemies = GUIManagerCM.instance.SinglePlayerMapWindow.Encounters_All[0].EncounterData.ListOfEnemies;
		PrefabManager.HERO_TYPE hunted = enemies[0];

		// The server day that hunts that enemy; the fight is won.
		ComeBackAfter(TimeSpan.FromDays(Enumerable.Range(0, 40).First(d => 3 + DateTime.UtcNow.AddDays(d).DayOfYear % 13 == (int)hunted)));
		Assert.Equal(hunted, MonsterHunt.GetTodaysEnemyToHunt());
		Tap("Explore");
		Tap("Map_Chapter_1");
		Tap("Chapter1_Encounter1");
		// The victory is shown directly, without playing the fight.
		GUIManagerCM.instance.ShowVictoryEffect(true);
		Run(2);
		Tap("Map_Back");
		Tap("MonsterHunt");
		Run(1);
		MonsterHuntEntry me = Program.Find("MyPosition").GetComponent<MonsterHuntEntry>();
		// The player's kill count equals how often the hunted type appears in the encounter, and
		// the player ranks first.
		Assert.Equal(enemies.Count(e => e == hunted).ToString(), me.Kills_Text.text);
		Assert.Equal("1", me.Rank_Text.text);
	}

	[Fact]
	public void SeventhChestAsksToReplaceTheWorst()
	{
		NewPlayer();
		// Six chests fill the treasury, and the seventh prompts to replace the weakest, the wooden
		// one.
		WinChestsAndOpenTreasury(CHEST.CHEST_SILVER, CHEST.CHEST_IRON, CHEST.CHEST_GOLD, CHEST.CHEST_WOODEN, CHEST.CHEST_IRON, CHEST.CHEST_SILVER);
		PlayerManagerCM.instance.GiveReward(CHEST.CHEST_MYTHRIL, 1);
		Assert.Contains("Wooden", GUIManagerCM.instance.PromptWindow.Description_Text.text);
		Tap("PromptOk");
		Assert.Equal(6, Stored.Count);
		Assert.DoesNotContain(Stored, c => c[0] == (long)CHEST.CHEST_WOODEN);
		Assert.Contains(Stored, c => c[0] == (long)CHEST.CHEST_MYTHRIL);

		// Declined, the new chest is lost.
		PlayerManagerCM.instance.GiveReward(CHEST.CHEST_GOLD, 1);
		// The next prompt names an iron chest. Declining keeps the single gold chest from the
		// start.
		Assert.Contains("Iron", GUIManagerCM.instance.PromptWindow.Description_Text.text);
		Tap("PromptCancel");
		Assert.Equal(6, Stored.Count);
		Assert.Equal(1, Stored.Count(c => c[0] == (long)CHEST.CHEST_GOLD));

		// Once every chest is unlocking or unlocked, none can be replaced: a new chest is lost without a question.
		for (int i = 0; i < TreasureRewards.MAX_CHEST_AMOUNT; i++)
		{
			if (i > 0) { ComeBackAfter(TimeSpan.FromDays(1)); Tap("Treasures"); }
			StartUnlocking(Chests.First(c => c.ChestState == STATE.TAP_TO_UNLOCK));
		}
		int shown = PlayerLoop.Logged.Count;
		PlayerManagerCM.instance.GiveReward(CHEST.CHEST_WOODEN, 1);
		// With every chest unlocking or unlocked, the new chest is logged as lost and the count
		// stays at the maximum.
		Assert.Contains(PlayerLoop.Logged.Skip(shown), l => l.EndsWith("Chest lost! Treasury is full!"));
		Assert.Equal(TreasureRewards.MAX_CHEST_AMOUNT, Stored.Count);
	}

	[Fact]
	public void LockPickCutsAnUnlockingChestsTimeAndIsSpent()
	{
		NewPlayer();
		List<string> picklocks = PlayerManagerCM.instance.Picklocks.GetItems_List();
		Assert.All(picklocks, p => Assert.InRange(int.Parse(p), 1, 5));
		// A pick of level L cuts 2^(L-1) hours. For example, level 3 cuts 4 hours.
		int hours = 1 << (int.Parse(picklocks[0]) - 1);
		WinChestsAndOpenTreasury(CHEST.CHEST_MYTHRIL);
		StartUnlocking(Chests[0]);

		Tap(Chests[0].ChestButton);
		Tap("Picklock");
		Tap("PromptOk");
		Run(1);
		// The spent pick is marked "-1" in the same list read above.
		Assert.Equal("-1", picklocks[0]);
		// The mythril chest's 24 hours lose the pick's hours, and the new opening time is saved.
		Assert.InRange(Chests[0].TimeLeft.TotalMinutes, 24 * 60 - hours * 60 - 1, 24 * 60 - hours * 60);
		Assert.Equal((long)Chests[0].OpeningTime, Stored[0][1]);
		Assert.Equal(2, GUIManagerCM.instance.ChestInfoWindow.GetComponentsInChildren<Picklock>().Length);
	}

	[Fact]
	public void BronzeChestCosts500GoldAndPaysFiveRewards()
	{
		NewPlayer();
		Tap("Treasures");
		int shown = RewardsShown;
		Tap("BronzeChest");
		Run(3);
		Assert.Equal(5, RewardsSince(shown).Length);
		// A new player has 1000 gold, pays 500 and receives the gold among the five rewards.
		Assert.Equal(1000 - 500 + GoldIn(RewardsSince(shown)), Gold);
	}

	[Fact]
	public void LuckyPickGivesOneFreePickADayAndARefreshFor50Gems()
	{
		NewPlayer();
		Tap("Goodies");
		Tap("LuckySpin");
		int shown = RewardsShown;
		Tap("LuckyPlace_3");
		Run(1);
		// The free pick pays one reward, and then the spin button is gone.
		Assert.Single(RewardsSince(shown));
		Assert.False(Shown("LuckySpin"));

		// Its picks used up, the paid refresh puts the special prize on the board, and a restart keeps it there.
		LuckyPick lucky = GUIManagerCM.instance.LuckyPickWindow;
		// Setting the counter to 0 makes the paid refresh put the special prize on the board.
		lucky.PicksLeftForSpecialReward = 0;
		var special = (lucky.RewardSpecialIcon.RewardType, lucky.RewardSpecialIcon.RewardAmount);
		Tap("LuckyRefresh");
		Run(1);
		Assert.Equal(100 - 50, Gems);
		ComeBackAfter(TimeSpan.Zero);
		lucky = GUIManagerCM.instance.LuckyPickWindow;
		Assert.Contains(lucky.Rewards, r => (r.RewardType, r.RewardAmount) == special);
		// After a restart with no time passing, the special prize is still on the board and the
		// counter is back at SPECIAL_REWARD_PICKS_AMOUNT.
		Assert.Equal(lucky.SPECIAL_REWARD_PICKS_AMOUNT, lucky.PicksLeftForSpecialReward);
		Tap("Goodies");
		Tap("LuckySpin");
		Tap("LuckyPlace_5");
		Assert.False(Shown("LuckySpin"));

		// An hour later it is the same day, so there is no spin. The next day the spin returns.
		ComeBackAfter(TimeSpan.FromHours(1));
		Tap("Goodies");
		Assert.False(Shown("LuckySpin"));
		Assert.False(Shown("LuckyPlace_3"));
		ComeBackAfter(TimeSpan.FromDays(1));
		Tap("Goodies");
		Tap("LuckySpin");
	}

	[Fact]
	public void SignUpRewardIsClaimedOnceAndThePathMovesOnOnceADay()
	{
		NewPlayer();
		Tap("Goodies");
		Tap("ClaimDailyReward");
		Run(1);
		// The first day's reward is 2 coal. A second tap and a direct ClaimCurrentReward both pay
		// nothing more.
		Assert.Equal(2, Lantelin.Currency.Coal.Amount);
		Assert.False(TryTap("ClaimDailyReward"));
		Lantelin.SignUp.DailyRewardPath.ClaimCurrentReward();
		Run(1);
		Assert.Equal(2, Lantelin.Currency.Coal.Amount);

		ComeBackAfter(TimeSpan.FromHours(1));
		// The path stays at 0 within the same day and moves to 1 the next day.
		Assert.Equal(0, Lantelin.SignUp.DailyRewardPath.CurrentReward);
		ComeBackAfter(TimeSpan.FromDays(1));
		Assert.Equal(1, Lantelin.SignUp.DailyRewardPath.CurrentReward);
		Tap("Goodies");
		Tap("ClaimDailyReward");
		Run(1);
		// The second day's reward is an iron chest in the treasury.
		Assert.Equal(CHEST.CHEST_IRON, Chests.Single().ChestType);

		// Days with the reward unclaimed, the path waits.
		ComeBackAfter(TimeSpan.FromDays(1));
		ComeBackAfter(TimeSpan.FromDays(1));
		// Two days pass unclaimed, yet the path only moves from 1 to 2 and then waits.
		Assert.Equal(2, Lantelin.SignUp.DailyRewardPath.CurrentReward);
	}

	[Fact]
	public void LoyaltyCardPaidForPaysOnceADayUntilItExpires()
	{
		NewPlayer();
		Assert.False(Shown("LoyaltyCard_Month_Claim"));
		Tap("Shop");
		Tap("ShopItem_LOYALTY_MONTH");
		Tap("Purchase");
		Run(2);
		// The first purchase is not paid, so no card is active.
		Assert.False(LoyaltyCard.IsLoyaltyCardActive(ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH));

		// The next purchase is paid, and the card becomes active.
		UnityEngine.Purchasing.StandInStore.PayNextPurchase = true;
		Tap("ShopItem_LOYALTY_MONTH");
		Tap("Purchase");
		Run(3);
		Assert.True(LoyaltyCard.IsLoyaltyCardActive(ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH));
		Tap("Shop_Back");
		int gems = Gems;
		Tap("LoyaltyCard_Month_Claim");
		Run(1);
		// Each claim pays 50 gems, once per server day.
		Assert.Equal(gems + 50, Gems);
		Assert.False(TryTap("LoyaltyCard_Month_Claim"));

		ComeBackAfter(TimeSpan.FromHours(2));
		Assert.False(TryTap("LoyaltyCard_Month_Claim"));
		ComeBackAfter(TimeSpan.FromDays(1));
		Tap("LoyaltyCard_Month_Claim");
		Run(1);
		Assert.Equal(gems + 100, Gems);

		// After 29 more days, just over 30 days since the purchase, the card has expired and its
		// claim button is gone.
		ComeBackAfter(TimeSpan.FromDays(29));
		Assert.False(LoyaltyCard.IsLoyaltyCardActive(ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH));
		Assert.False(Shown("LoyaltyCard_Month_Claim"));
	}
}
