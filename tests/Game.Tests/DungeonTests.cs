using System;
using System.Collections.Generic;
using System.Linq;
using BrivaVia;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using Xunit;
using DUNGEON = EncounterGenerator.ENCOUNER_TYPE;
using REWARD = EncounterReward.REWARD_TYPE;

/// <summary>Co-op dungeons: the dungeon screen, joining and leaving, the party, the floors, the boss windows and the prize wheel.</summary>
public class DungeonTests : GameTest
{
	// 1 January: the normal boss is open 8..12, the hard one 13..17, the medium one 14..18 (server time).
	static readonly DateTime NewYear = new DateTime(2030, 1, 1, 10, 30, 0, DateTimeKind.Utc);

	static GUIManagerCM Gui { get { return GUIManagerCM.instance; } }
	static MultiplayerScreen Screen { get { return Gui.MultiplayerWindow; } }
	static bool Tap(string name) { return Program.Command(new[] { "click", name }); }
	static void TapOrFail(string name) { Assert.True(Tap(name), name); }

	/// <summary>Logs a new player in at that server time and skips the tutorial.</summary>
	static void LogIn(DateTime serverTime)
	{
		PlayFab.PlayFabClientAPI.ServerClockAhead = serverTime - DateTime.UtcNow;
		StartMainScene();
		Run(1f);
		TapOrFail("SkipTutorial_Button");
		Run(0.5f);
	}

	/// <summary>The name a new player is asked for on the first visit of the dungeon screen.</summary>
	static void EnterName()
	{
		Program.Command(new[] { "type", "PlayerName_Input", "Delver" });
		TapOrFail("EditNameDone");
		Run(1f);
	}

	static void StartAt(DateTime serverTime)
	{
		LogIn(serverTime);
		TapOrFail("DungeonCoop");
		Run(0.5f);
		EnterName();
	}

	/// <summary>Moves the server's clock; the game asks it for the time again, as it does on its new-day checks.</summary>
	static void SetServerTime(DateTime serverTime)
	{
		PlayFab.PlayFabClientAPI.ServerClockAhead = serverTime - DateTime.UtcNow;
		Lantelin.ServerTime.GetServerTime(time => { });
		Run(0.2f);
	}

	static void ReopenScreen()
	{
		TapOrFail("MultiplayerWindow_Back");
		TapOrFail("DungeonCoop");
		Run(0.5f);
	}

	[Fact]
	public void DungeonScreenAsksANamelessPlayerForANameAndShowsPowerRangesAndNoParties()
	{
		LogIn(NewYear);
		PlayerManagerCM.instance.Dungeon_Boss_Enabled = 0;
		TapOrFail("DungeonCoop");
		Run(0.5f);
		Assert.False(Screen.gameObject.activeSelf);
		Assert.True(Gui.ProfileWindow.gameObject.activeSelf);

		EnterName();
		Assert.Equal("Delver", PlayerManagerCM.instance.PlayerTitleName);
		Assert.True(Screen.gameObject.activeSelf);

		// A new hero's power (60) is inside Normal's range only.
		Assert.Equal(60, EquipManager.instance.EquipmentStats.TotalPower);
		Assert.Equal(Color.white, Screen.PowerNeeded_Normal_Text.color);
		Assert.Equal(Color.red, Screen.PowerNeeded_Medium_Text.color);
		Assert.Equal(Color.red, Screen.PowerNeeded_Hard_Text.color);
		Assert.Contains(PlayerLoop.Logged, l => l == "MultiplayerManager - players in open parties: 0, 0, 0, 0, 0, 0");
		Assert.False(Screen.NumberOfParties_Normal_GO.activeSelf);
		Assert.False(Screen.NumberOfParties_Normal_Boss_GO.activeSelf);
		// Boss dungeons are switched off: no boss banner shows, not even the one whose hours these are.
		Assert.False(Screen.Boss_1_Normal_Banner.gameObject.activeSelf);
		Assert.False(Tap("Join_DUNGEONnORMALbOSS1"));
	}

	[Fact]
	public void JoiningNeedsThePowerListsThePartyAndLeavingResetsIt()
	{
		StartAt(NewYear);
		Assert.False(Tap("Join_DUNGEONhARD"));
		Assert.False(MultiplayerManager.instance.IsLookingForDungeon);

		TapOrFail("Join_DUNGEONnORMAL");
		Run(1f);
		Assert.True(MultiplayerManager.instance.IsLookingForDungeon);
		Assert.True(Gui.PartyPanel_WaitingForParty_GO.activeSelf);
		Assert.False(Tap("Join_DUNGEONnORMAL"));
		HeroStatus me = PrefabManager.instance.MyHeroStatus;
		Assert.Equal("Delver", me.playerName);
		Assert.Same(PrefabManager.instance.PlayerStatuses_GO.transform, me.transform.parent);
		// One of the two players a party needs: no ready check yet.
		Assert.Equal(1, CombatManager.instance.NumberOfReadyPlayers_Joined);
		Assert.False(Gui.ReadyCheck_Panel.activeSelf);
		ReopenScreen();
		Assert.True(Screen.NumberOfParties_Normal_GO.activeSelf);

		TapOrFail("LeaveParty");
		Run(1f);
		Assert.False(MultiplayerManager.instance.IsLookingForDungeon);
		Assert.False(Gui.PartyPanel_WaitingForParty_GO.activeSelf);
		Assert.True(Gui.PartyPanel_JoinDungeonButtons_GO.activeSelf);
		Assert.Equal(0, CombatManager.instance.NumberOfReadyPlayers_Joined);
		Assert.Empty(CombatManager.instance.ListOfAllHeroStatuses);
		Assert.True(me == null);
		ReopenScreen();
		Assert.False(Screen.NumberOfParties_Normal_GO.activeSelf);
	}

	static string OpenParties() { return PlayerLoop.Logged.Last(l => l.StartsWith("MultiplayerManager - players in open parties: ")).Substring(46); }

	[Fact]
	public void LookingForAPartyJoinsTheOpenOneOfThatTypeAndIsResetWhenItsHostGoesAway()
	{
		StartAt(NewYear);
		// Another device hosts a normal dungeon party, with room for two more.
		MatchInfo hosted = null;
		new GameObject("OtherDevice").AddComponent<NetworkMatch>().CreateMatch("DUNGEONnORMAL", 3, true, "", "", "", 0, 0, (success, extendedInfo, matchInfo) => hosted = matchInfo);
		ReopenScreen();
		Assert.Equal("1, 0, 0, 0, 0, 0", OpenParties());

		TapOrFail("Join_DUNGEONnORMAL");
		Run(1f);
		Assert.True(MultiplayerManager.instance.IsLookingForDungeon);
		ReopenScreen();
		Assert.Equal("2, 0, 0, 0, 0, 0", OpenParties());

		NetworkMatch.HostStopped(hosted);
		Run(0.5f);
		Assert.False(MultiplayerManager.instance.IsLookingForDungeon);
		// No party of his own was opened.
		ReopenScreen();
		Assert.Equal("0, 0, 0, 0, 0, 0", OpenParties());
	}

	/// <summary>The player opens a normal dungeon party and another device connects to it; that device's player is returned.</summary>
	static HeroStatus JoinAndLetAnotherDeviceConnect()
	{
		StartAt(NewYear);
		TapOrFail("Join_DUNGEONnORMAL");
		Run(1f);
		// The other device connects; its player, not the host's local one, says it has joined.
		MultiplayerManager.instance.OnServerAddPlayer(NetworkServer.Connect(), 0);
		Run(0.5f);
		return CombatManager.instance.ListOfAllHeroStatuses[1];
	}

	[Fact]
	public void ASecondPlayerFillsThePartyAndIsReadiedWhenAwaySoTheFloorsAreForTwo()
	{
		HeroStatus other = JoinAndLetAnotherDeviceConnect();
		Assert.False(other.StatusReady_Button.interactable);
		other.CmdPlayerJoined(other.netId);
		Assert.True(Gui.ReadyCheck_Panel.activeSelf);
		Assert.Equal(2, Gui.ReadyCheckPlayerStatuses_Group.GetComponentsInChildren<UnityEngine.UI.Button>().Length);

		TapOrFail("StatusReady");
		Run(9f);
		Assert.False(Gui.Battle_Screen.activeSelf);
		Run(2f);
		Assert.True(Gui.Battle_Screen.activeSelf);
		Assert.Equal(2, MultiplayerManager.instance.DungeonGenerator.PartySize);
		Assert.Equal(10, CombatManager.instance.LevelProgress.MaxStages);
	}

	[Fact]
	public void APlayerWhoIsReadyIsCountedOnceSoThePartyWaitsForTheOthers()
	{
		HeroStatus other = JoinAndLetAnotherDeviceConnect();
		other.CmdPlayerJoined(other.netId);
		other.ReadyButtonClicked();

		// Its away-guard does not ready it again: the host, not ready, holds the start.
		Run(25f);
		Assert.False(Gui.Battle_Screen.activeSelf);
		TapOrFail("StatusReady");
		Run(0.5f);
		Assert.True(Gui.Battle_Screen.activeSelf);
	}

	[Fact]
	public void BossBannersOpenOnlyInsideTheirHoursWidenedByTheBonusHours()
	{
		StartAt(NewYear);
		Assert.True(Screen.Boss_1_Normal_Banner.gameObject.activeSelf);
		Assert.False(Screen.Boss_1_Medium_Banner.gameObject.activeSelf);
		Assert.False(Screen.Boss_1_Hard_Banner.gameObject.activeSelf);
		Assert.False(Tap("Join_DUNGEONhARDbOSS1"));

		SetServerTime(NewYear.Date.AddHours(13.5));
		ReopenScreen();
		Assert.False(Screen.Boss_1_Normal_Banner.gameObject.activeSelf);
		Assert.True(Screen.Boss_1_Hard_Banner.gameObject.activeSelf);
		Assert.False(Screen.Boss_1_Medium_Banner.gameObject.activeSelf);

		PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours = 2;
		ReopenScreen();
		Assert.True(Screen.Boss_1_Normal_Banner.gameObject.activeSelf);
		Assert.True(Screen.Boss_1_Medium_Banner.gameObject.activeSelf);

		// The window ends on the hour: half a minute before noon it is open, half a minute after it is closed.
		PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours = 0;
		SetServerTime(NewYear.Date.AddHours(12).AddSeconds(-30));
		ReopenScreen();
		Assert.True(Screen.Boss_1_Normal_Banner.gameObject.activeSelf);
		SetServerTime(NewYear.Date.AddHours(12).AddSeconds(30));
		ReopenScreen();
		Assert.False(Screen.Boss_1_Normal_Banner.gameObject.activeSelf);
	}

	/// <summary>Kills every monster of the floor with the player's own card, as its spells do; the server then clears the floor.</summary>
	static void ClearFloor()
	{
		HeroCard me = PrefabManager.instance.MyHeroCard;
		foreach (HeroCard monster in CombatManager.instance.HeroCards_TeamTop_Script.ToList())
			me.CmdTakeDamage(100000, me.netId, monster.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_FAMILY.NONE);
		Run(1f);
	}

	/// <summary>Wooden, iron and silver chests opened so far.</summary>
	static int[] Opened() { return new[] { Lantelin.Stats.WoodenChests_Opened.Overall, Lantelin.Stats.IronChests_Opened.Overall, Lantelin.Stats.SilverChests_Opened.Overall }; }

	/// <summary>A party of one on the normal boss: ready, three floors, the boss, the end.</summary>
	static void BeatNormalBoss()
	{
		TapOrFail("Join_DUNGEONnORMALbOSS1");
		Run(1f);
		TapOrFail("StatusReady");
		Run(2f);
		Assert.True(Gui.Battle_Screen.activeSelf);
		Assert.Equal(3, CombatManager.instance.LevelProgress.MaxStages);
		for (int floor = 1; floor <= 3; floor++)
		{
			Assert.Equal(floor, CombatManager.instance.LevelProgress.StageNumber);
			Assert.NotEmpty(CombatManager.instance.HeroCards_TeamTop_Script);
			ClearFloor();
		}
		Run(2f);
		Assert.False(Gui.Battle_Screen.activeSelf);
		Assert.False(MultiplayerManager.instance.MultiplayerGameInProgress);
	}

	[Fact]
	public void AReadiedPartyClimbsTheBossFloorsAndGetsTheBossRewardOnceADay()
	{
		StartAt(NewYear);
		MultiplayerManager.instance.PartySize = 1;
		BeatNormalBoss();
		Assert.Equal(new[] { 1, 1, 1 }, Opened());
		Assert.True(Screen.Boss_1_Normal_Banner.Claimed_GO.activeSelf);

		BeatNormalBoss();
		Assert.Equal(new[] { 1, 1, 1 }, Opened());

		// 2 January, 19:00: the normal boss is open 18..22 and can be claimed again.
		SetServerTime(NewYear.Date.AddDays(1).AddHours(19));
		ReopenScreen();
		Assert.False(Screen.Boss_1_Normal_Banner.Claimed_GO.activeSelf);
		BeatNormalBoss();
		Assert.Equal(new[] { 2, 2, 2 }, Opened());
	}

	[Fact]
	public void ClearingEveryFloorEndsOnTheWheelWhichPaysTheChestItLandsOn()
	{
		StartAt(NewYear);
		MultiplayerManager.instance.PartySize = 1;
		TapOrFail("Join_DUNGEONnORMAL");
		Run(1f);
		TapOrFail("StatusReady");
		Run(2f);
		LevelProgress floors = CombatManager.instance.LevelProgress;
		Assert.Equal(10, floors.MaxStages);
		// The server moves on each time a floor's monsters are all dead (a party of one meets none: PartySize 1 has no floor lists).
		while (floors.StageNumber <= floors.MaxStages) floors.NextStage();
		Run(2f);

		DungeonWheel wheel = Gui.DungeonWheelWindow;
		Assert.True(wheel.DungeonWheelPanel_GO.activeSelf);
		Assert.Equal("10", wheel.FloorReached_Text.text);
		Assert.Equal(new[] { wheel.IronChest_WheelReward, wheel.SilverChest_WheelReward }, wheel.WheelMiniGame.mRewards);

		wheel.ShowCorrectReSpinButton();
		Assert.True(wheel.ReSpin_ForAd_GO.activeSelf);
		Assert.False(wheel.ReSpin_ForGems_GO.activeSelf);
		wheel.AdAlreadyWatched = true;
		wheel.ShowCorrectReSpinButton();
		Assert.False(wheel.ReSpin_ForAd_GO.activeSelf);
		Assert.True(wheel.ReSpin_ForGems_GO.activeSelf);

		List<long> ChestTypes() { return PlayerManagerCM.instance.TreasureChests_Current.GetItems_List().Select(c => c[0]).ToList(); }
		List<long> before = ChestTypes();
		TapOrFail("SpinWheel");
		Assert.Contains(wheel.PrizeTypeWon, new[] { REWARD.CHEST_IRON, REWARD.CHEST_SILVER });
		TapOrFail("TakePrize");
		Run(0.5f);
		Assert.Equal(before.Append((long)wheel.PrizeTypeWon).OrderBy(t => t), ChestTypes().OrderBy(t => t));
		Assert.False(wheel.DungeonWheelPanel_GO.activeSelf);
	}

	[Fact]
	public void GenerateDungeonFillsEveryFloorForPartiesOfTwoAndThree()
	{
		StartMainScene();
		DungeonEncounterGenerator generator = MultiplayerManager.instance.DungeonGenerator;
		LevelProgress floors = CombatManager.instance.LevelProgress;
		List<PrefabManager.HERO_TYPE> Floor(int n) { return (List<PrefabManager.HERO_TYPE>)typeof(LevelProgress).GetField("Enemies_Stage" + n).GetValue(floors); }
		void Clear() { for (int n = 1; n <= 10; n++) Floor(n).Clear(); floors.MaxStages = 0; }

		foreach (DUNGEON type in new[] { DUNGEON.DUNGEONnORMAL, DUNGEON.DUNGEONmEDIUM, DUNGEON.DUNGEONhARD })
			foreach (int party in new[] { 2, 3 })
			{
				Clear();
				generator.Joined_DungeonType = type;
				generator.PartySize = party;
				generator.GenerateDungeon();
				Assert.Equal(10, floors.MaxStages);
				for (int n = 1; n <= 10; n++) Assert.NotEmpty(Floor(n));
			}

		var bosses = new Dictionary<DUNGEON, PrefabManager.HERO_TYPE> { { DUNGEON.DUNGEONnORMALbOSS1, PrefabManager.HERO_TYPE.BOSS_1_NORMAL }, { DUNGEON.DUNGEONmEDIUMbOSS1, PrefabManager.HERO_TYPE.BOSS_1_MEDIUM }, { DUNGEON.DUNGEONhARDbOSS1, PrefabManager.HERO_TYPE.BOSS_1_HARD } };
		foreach (var boss in bosses)
		{
			Clear();
			generator.Joined_DungeonType = boss.Key;
			generator.GenerateDungeon();
			Assert.Equal(3, floors.MaxStages);
			for (int n = 1; n <= 3; n++) Assert.Equal(3, Floor(n).Count);
			Assert.Equal(boss.Value, Floor(3)[1]);
		}
	}
}
