/*
 * Drives the single-player map and the real-time battle through named clicks (Program.Command) and
 * simulated seconds (Run), then checks the results on the game's singletons and in
 * PlayerLoop.Logged. OpenChapter must run before any other helper because it starts the main scene
 * and reaches the chapter 1 map. Fight taps one of that map's encounters, can overwrite its
 * enemies, and starts the battle. Hit and Row feed exact damage and buff numbers into the
 * assertions. Every test starts its own scene, and the first test also restarts the game to check
 * what was saved.
 */
using System.Collections.Generic;
using System.Linq;
using BrivaVia;
using UnityEngine;
using Xunit;
using HERO = PrefabManager.HERO_TYPE;
using BUFF = HeroBuff.BUFF_TYPE;

/// <summary>The single-player map and the real-time battle, tapped as a user would, from the main menu to the rewards.</summary>
public class BattleTests : GameTest
{
	/// <summary>
	/// The clicked name is the assertion message, so a failed tap names the object that could not
	/// be clicked. No time passes, so callers add Run where the game needs frames.
	/// </summary>
	static void Tap(string name) { Assert.True(Program.Command(new[] { "click", name }), name); }

	/// <summary>
	/// Each of these getters reads its singleton again on every use, so after the restart in the
	/// first test they return the new scene's objects.
	/// </summary>
	static CombatManager Combat { get { return CombatManager.instance; } }
	static HeroCard Me { get { return PrefabManager.instance.MyHeroCard; } }
	static SingleplayerManager Map { get { return GUIManagerCM.instance.SinglePlayerMapWindow; } }
	static int Gold { get { return Lantelin.Currency.Gold.Amount; } }

	/// <summary>A new player skips the tutorial, taps Explore and opens chapter 1.</summary>
	static void OpenChapter()
	{
		// One simulated second passes before the first tap, so the menu exists when the tutorial
		// skip button is clicked.
		StartMainScene();
		Run(1f);
		Tap("SkipTutorial_Button");
		Tap("Explore");
		Tap("Map_Chapter_1");
		// Half a second passes so the chapter's encounters are on the map before the tests read
		// Map.Encounters_All.
		Run(0.5f);
	}

	/// <summary>Opens an encounter and taps Fight; given stages replace the rolled enemies (as a dungeon's floors would).</summary>
	static void Fight(int encounter, params HERO[][] stages)
	{
		Tap("Chapter1_Encounter" + encounter);
		// The overrides are written after the encounter tap, because that tap copies the
		// encounter's enemies into LevelProgress (the first test checks this). With no arrays the
		// rolled enemies stay. Only the first two arrays are used, but MaxStages counts them all.
		// For example, Fight(1, a, b) gives two stages.
		if (stages.Length > 0)
		{
			Combat.LevelProgress.MaxStages = stages.Length;
			Combat.LevelProgress.Enemies_Stage1 = stages[0].ToList();
			if (stages.Length > 1) Combat.LevelProgress.Enemies_Stage2 = stages[1].ToList();
		}
		Tap("Fight");
		// Two seconds let the battle screen set up before the test reads hands, tokens and cards.
		Run(2f);
	}

	/// <summary>A hit as the game sends it (server command through the player's card), with crits off for the source.</summary>
	static int Hit(HeroCard source, HeroCard target, int amount, PrefabManager.SPELL_FAMILY family = PrefabManager.SPELL_FAMILY.AXESLAM)
	{
		// The source's luck is set to 0 so the hit cannot crit and the returned damage can be
		// compared exactly.
		source.CmdSetLuck(0);
		int before = target.Health;
		// The command always goes through the player's own card, even when an enemy is the source.
		// Source and target are named by netId, and the buff family is NONE.
		Me.CmdTakeDamage(amount, source.netId, target.netId, family, HeroBuff.BUFF_FAMILY.NONE);
		// The result is the health the target lost, so a reflected hit returns 0.
		return before - target.Health;
	}

	/// <summary>
	/// Finds the buff table row by the enum's name. The tests read its base power, multipliers,
	/// duration and frequency.
	/// </summary>
	static Google2u.BuffsRow Row(BUFF type) { return Google2u.Buffs.Instance.GetRow(type.ToString()); }

	[Fact]
	public void TheMapRollsEncountersAndTheNextStartLoadsTheSameOnes()
	{
		OpenChapter();
		Assert.False(GUIManagerCM.instance.MainMenu_Screen.activeSelf);
		// Every rolled encounter has a known type and at least one enemy.
		Assert.All(Map.Encounters_All, e => Assert.NotEqual(EncounterGenerator.ENCOUNER_TYPE.UNKNOWN, e.EncounterData.EncounterType));
		Assert.All(Map.Encounters_All, e => Assert.NotEmpty(e.EncounterData.ListOfEnemies));
		Tap("Chapter1_Encounter3");
		EncounterData shown = Map.Encounters_All[2].EncounterData;
		Assert.True(Map.EncounterWindow.gameObject.activeInHierarchy);
		Assert.True(shown.Encounter_Explored);
		// Assert.Same checks that the window uses the encounter's own reward list, not an equal
		// copy.
		Assert.Same(shown.ListOfRewards, Map.RewardList_CurrentEncounter);
		Assert.Equal(shown.ListOfEnemies, Combat.LevelProgress.Enemies_Stage1);
		// Describe turns an encounter's type, explored flag, enemies and rewards into one string,
		// so encounters from two starts can be compared by value.
		string Describe(EncounterData e) { return e.EncounterType + " " + e.Encounter_Explored + " " + string.Join(",", e.ListOfEnemies) + " " + string.Join(",", e.ListOfRewards.Select(r => r.RewardType + ":" + r.Amount)); }
		List<string> rolled = Map.Encounters_All.Select(e => Describe(e.EncounterData)).ToList();
		Run(1f);

		// The next start of the game on this device.
		PlayerLoop.Reset(DataFolder);
		// After the reset the scenes are registered again, then the main scene starts. DataFolder
		// is passed in, and the assertion below shows the saved map is read back.
		Scenes.RegisterAll();
		StartMainScene();
		// The tutorial skip is not tapped here, because the state saved by the first start carries
		// over.
		Tap("Explore");
		Run(0.5f);
		// The encounters must match element by element, in the same order.
		Assert.Equal(rolled, Map.Encounters_All.Select(e => Describe(e.EncounterData)));

		// An encounter with no stored entries yet is saved under its own ID.
		EncounterData added = new EncounterData(999);
		(added.EncounterType, added.ListOfEnemies, added.ListOfRewards) = (shown.EncounterType, shown.ListOfEnemies, shown.ListOfRewards);
		// Saves under ID 999, and a fresh EncounterData(999) must read back the same type, enemies
		// and rewards.
		added.SaveEncounterDataToPlayerManagerStrings();
		Assert.Equal(Describe(added), Describe(new EncounterData(999)));
	}

	[Fact]
	public void AFightIsWonByCastingSpellsAndPaysAndFinishesTheEncounter()
	{
		OpenChapter();
		int gold = Gold;
		Fight(1);
		EncounterData encounter = Map.Encounters_All[0].EncounterData;
		// Adds up only the VC_GOLD rewards, with Amount cast to int.
		int goldReward = encounter.ListOfRewards.Where(r => r.RewardType == EncounterReward.REWARD_TYPE.VC_GOLD).Sum(r => (int)r.Amount);
		int hand = EquipManager.instance.EquipmentStats.TotalHandSize;
		Assert.True(GUIManagerCM.instance.Battle_Screen.activeSelf);
		Assert.False(GUIManagerCM.instance.UI_Screens.activeSelf);
		// A fight starts with ManaMax tokens in the bank and a full hand of TotalHandSize cards.
		Assert.Equal(Me.ManaMax, Combat.TokenBank.Count);
		Assert.Equal(hand, Combat.PlayerSpellsOnHand.Count);
		Assert.Equal(encounter.ListOfEnemies.Count, Combat.HeroCards_TeamTop_Script.Count);

		// An attack spell needs an enemy target: with the own card selected, the tap only asks for a target.
		Run(4f);
		// This selects the player's own card. CastSpell then changes neither the tokens nor the
		// hand.
		Tap("Canvas/Battle_Screen/HeroesPanel_Player/HeroCard(Clone)/Select");
		int ready = Combat.TokensReady;
		Tap("CastSpell");
		Assert.Equal(ready, Combat.TokensReady);
		Assert.Equal(hand, Combat.PlayerSpellsOnHand.Count);

		// An enemy selected: the card is paid with tokens, hits, leaves the hand, and the draw timer deals a new one.
		HeroCard target = Combat.HeroCards_TeamTop_Script.First(h => h.Select_Button.interactable);
		target.Select_Button.onClick.Invoke();
		// The cost is read from the first card in the hand, the card this test expects CastSpell
		// to play.
		int health = target.Health, cost = (int)Combat.PlayerSpellsOnHand[0].TokenReq;
		Tap("CastSpell");
		// Casting spends exactly the card's TokenReq. For example, 5 ready tokens and a cost of 2
		// leave 3.
		Assert.Equal(ready - cost, Combat.TokensReady);
		Assert.True(target.Health < health);
		Assert.Equal(hand - 1, Combat.PlayerSpellsOnHand.Count);
		// Within five seconds the draw timer refills the hand to its full size.
		Run(5f);
		Assert.Equal(hand, Combat.PlayerSpellsOnHand.Count);

		// Casts at most 600 times, half a second apart (300 simulated seconds), until the battle
		// screen closes. The click result is not asserted, so a tap that casts nothing just lets
		// time pass.
		for (int i = 0; i < 600 && GUIManagerCM.instance.Battle_Screen.activeSelf; i++)
		{
			Program.Command(new[] { "click", "CastSpell" });
			Run(0.5f);
		}
		Run(1f);
		Assert.False(GUIManagerCM.instance.Battle_Screen.activeSelf);
		Assert.True(GUIManagerCM.instance.UI_Screens.activeSelf);
		// This exact log line, ending in True, marks a won encounter. The surrender and death
		// checks look for the same line ending in False.
		Assert.Contains("PlayerEndsEncounter prisel :  True", PlayerLoop.Logged);
		Assert.Contains(PlayerLoop.Logged, l => l.StartsWith("Reward: "));
		// Gold grows by exactly the encounter's gold rewards.
		Assert.Equal(gold + goldReward, Gold);
		Assert.Equal(EncounterGenerator.ENCOUNER_TYPE.FINISHED, encounter.EncounterType);
		Assert.False(Map.Chapter1_Encounter1.interactable);
		// For each enemy type, the kill log's second value equals how often that type appeared.
		// For example, SKELETON, SKELETON, OGRE gives 2 and 1.
		foreach (HERO enemy in encounter.ListOfEnemies.Distinct())
			Assert.Equal(encounter.ListOfEnemies.Count(e => e == enemy), (int)PlayerManagerCM.instance.EnemiesKilled_Current.GetPropsForItem((int)enemy, 0)[1]);
	}

	[Fact]
	public void SurrenderEndsTheFightWithNoRewardsAndTheMapBack()
	{
		OpenChapter();
		int gold = Gold;
		Fight(2);
		// Surrender asks first, and PromptOk confirms it.
		Tap("Surrender");
		Tap("PromptOk");
		Run(1f);
		Assert.False(GUIManagerCM.instance.Battle_Screen.activeSelf);
		Assert.True(Map.gameObject.activeInHierarchy);
		Assert.Contains("PlayerEndsEncounter prisel :  False", PlayerLoop.Logged);
		Assert.Equal(gold, Gold);
		// The encounter is not finished, no kills are logged and its button stays open for another
		// try.
		Assert.NotEqual(EncounterGenerator.ENCOUNER_TYPE.FINISHED, Map.Encounters_All[1].EncounterData.EncounterType);
		Assert.Empty(PlayerManagerCM.instance.EnemiesKilled_Current.GetItems_List());
		Assert.True(Map.Chapter1_Encounter2.interactable);
	}

	[Fact]
	public void TheMonstersActOnAfterACardDiesTheLastStageClearedWinsAndADeadPlayerLoses()
	{
		OpenChapter();
		// Stage one has two skeletons and stage two has one skeleton mage.
		Fight(1, new[] { HERO.SKELETON, HERO.SKELETON }, new[] { HERO.SKELETON_MAGE });
		// 100 damage kills the first skeleton. The other keeps attacking over the next 20 seconds,
		// and the player's health must drop.
		Hit(Me, Combat.HeroCards_TeamTop_Script[0], 100);
		Run(0.5f);
		int health = Me.Health;
		Run(20f);
		Assert.True(Me.Health < health);

		// The first stage cleared brings the next one; the last one cleared wins.
		Hit(Me, Combat.HeroCards_TeamTop_Script.Single(), 100);
		Run(1f);
		Assert.True(GUIManagerCM.instance.Battle_Screen.activeSelf);
		// Single only succeeds if the dead stage-one cards are gone and exactly the mage has been
		// placed.
		Assert.Equal((int)HERO.SKELETON_MAGE, Combat.HeroCards_TeamTop_Script.Single().HeroType);
		Hit(Me, Combat.HeroCards_TeamTop_Script.Single(), 100);
		Run(1f);
		Assert.False(GUIManagerCM.instance.Battle_Screen.activeSelf);
		Assert.Contains("PlayerEndsEncounter prisel :  True", PlayerLoop.Logged);

		// A second fight in the same session: the player's card dies, the fight is lost.
		Fight(2);
		// The enemy is the source and the player's card is the target, and 1000 damage kills it.
		Hit(Combat.HeroCards_TeamTop_Script[0], Me, 1000);
		Run(1f);
		Assert.False(GUIManagerCM.instance.Battle_Screen.activeSelf);
		Assert.Contains("PlayerEndsEncounter prisel :  False", PlayerLoop.Logged);
	}

	[Fact]
	public void DamageLessDefenseIsAtLeastOneAndShieldsAndReflectionsChangeIt()
	{
		OpenChapter();
		Fight(1, new[] { HERO.SKELETON_WARRIOR, HERO.OGRE });
		HeroCard warrior = Combat.HeroCards_TeamTop_Script[0];
		// Damage is the hit less defense, with a floor of 1. With defense 3, a hit of 10 gives 7,
		// and a hit of 3 gives max(0, 1) = 1.
		Assert.Equal(3, warrior.Defense);
		Assert.Equal(7, Hit(Me, warrior, 10));
		Assert.Equal(1, Hit(Me, warrior, 3));

		// Spell reflection: the target takes nothing, the caster takes the hit, and the buff is used up.
		HeroCard ogre = Combat.HeroCards_TeamTop_Script[1];
		// The ogre casts the buff on itself. A short run lets it apply before the hit.
		Me.CmdBuff(ogre.netId, ogre.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF.SPELL_REFLECTION);
		Run(0.1f);
		ogre.CmdSetLuck(0);
		int meBefore = Me.Health;
		// The hit carries 20 above the ogre's defense, so 20 comes back to the player and is
		// reduced by the player's defense. With defense 5, the player loses 15.
		Assert.Equal(0, Hit(Me, ogre, 20 + ogre.Defense));
		Assert.Equal(System.Math.Max(20 - Me.Defense, 1), meBefore - Me.Health);
		Run(0.1f);
		// One reflected hit uses the buff up.
		Assert.DoesNotContain(ogre.BuffList_Positive, b => b.BuffFamily == HeroBuff.BUFF_FAMILY.SPELL_REFLECTION);

		// Mana shield: spell damage less its power in percent; damage over time passes through.
		Me.CmdBuff(Me.netId, Me.netId, PrefabManager.SPELL_FAMILY.MANA_SHIELD, BUFF.MANA_SHIELD);
		Run(0.1f);
		// Shield power is the base power plus the truncated product of spell power and the
		// multiplier. For example, base 20, spell power 10 and multiplier 1.5 give 35.
		int power = Row(BUFF.MANA_SHIELD)._BasePower + (int)(Me.SpellPower * Row(BUFF.MANA_SHIELD)._PowerMultiplier);
		int damage = 40 - Me.Defense;
		// The hit after defense is cut by power percent and rounded. With defense 5 and power 35:
		// 35 × 0.65 = 22.75, which rounds to 23. Math.Round rounds a half to even, so 22.5 gives
		// 22.
		Assert.Equal((int)System.Math.Round(damage * (1 - power / 100f)), Hit(warrior, Me, 40));
		// Damage with family NONE stands for damage over time and skips the shield.
		Assert.Equal(damage, Hit(warrior, Me, 40, PrefabManager.SPELL_FAMILY.NONE));
	}

	[Fact]
	public void ADamageOverTimeBuffTicksEveryFreqencySecondsAndItsStatChangeEndsWithIt()
	{
		OpenChapter();
		// A Dark Knight changes neither its own health nor its defense, so only the buff does (its own: no crits).
		Fight(1, new[] { HERO.KNIGHT_DEATHKNIGH });
		HeroCard knight = Combat.HeroCards_TeamTop_Script.Single();
		// Luck is zeroed on the knight, because the buff is cast with the knight as its own
		// source.
		knight.CmdSetLuck(0);
		int defense = knight.Defense, health = knight.Health;
		Google2u.BuffsRow row = Row(BUFF.CORRUPTION_UNCOMMON);
		// Power and duration scale with the source's spell power, here the knight's own.
		int power = row._BasePower + (int)(knight.SpellPower * row._PowerMultiplier);
		int duration = row._Duration + (int)(knight.SpellPower * row._DurationMultiplier);
		Me.CmdBuff(knight.netId, knight.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF.CORRUPTION_UNCOMMON);
		float start = Time.time;
		// One frame at 30 fps applies the buff, and its stat change lowers defense by 1 at once.
		PlayerLoop.Frame(1f / 30f);
		Assert.Equal(defense - 1, knight.Defense);
		// Each tick deals the power less the lowered defense, at least 1.
		int tick = System.Math.Max(power - knight.Defense, 1);
		var ticks = new List<float>();
		// Steps single frames until 2 seconds past the expected duration. Every change in health
		// must be exactly one tick, and its time since the cast is recorded.
		for (int last = knight.Health; Time.time < start + duration + 2f; PlayerLoop.Frame(1f / 30f))
		{
			if (knight.Health == last) continue;
			Assert.Equal(last - tick, knight.Health);
			ticks.Add(Time.time - start);
			last = knight.Health;
		}
		// With a duration of 6 and a frequency of 2, three ticks are expected.
		Assert.Equal(duration / row._Freqency, ticks.Count);
		// Each gap between ticks, and the first one measured from the cast, lies between the
		// frequency and 0.2 seconds more.
		for (int i = 0; i < ticks.Count; i++) Assert.InRange(ticks[i] - (i == 0 ? 0 : ticks[i - 1]), row._Freqency, row._Freqency + 0.2f);
		// When the buff ends, defense comes back, the negative buff list is empty and the health
		// lost is exactly the ticks' total.
		Assert.Equal(defense, knight.Defense);
		Assert.Empty(knight.BuffList_Negative);
		Assert.Equal(health - tick * ticks.Count, knight.Health);
	}

	[Fact]
	public void ReRollingAChapterUsesTheFreeCountBeforeGoldAndRefusesWhenGoldIsShort()
	{
		OpenChapter();
		var refresh = Object.FindObjectOfType<RefreshChapterButton>();
		// A new player must start with at least one free reroll for the first steps.
		int gold = Gold, free = PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable;
		Assert.True(free > 0);
		// Opening and closing encounter 1 marks it explored, so the reroll can be seen to reset
		// it.
		Tap("Chapter1_Encounter1");
		Tap("Encounter_Back");
		Tap("RefreshChapter");
		Tap("PromptOk");
		Run(0.5f);
		Assert.Equal(gold, Gold);
		Assert.Equal(free - 1, PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable);
		Assert.False(Map.Encounters_All[0].EncounterData.Encounter_Explored);

		// Spends the remaining free rerolls. For example, free = 3 loops twice here after the
		// first.
		for (int i = free - 1; i > 0; i--) { Tap("RefreshChapter"); Tap("PromptOk"); Run(0.5f); }
		// With no free rerolls left, the next one costs RegenerationCost gold.
		Tap("RefreshChapter");
		Tap("PromptOk");
		Run(0.5f);
		Assert.Equal(gold - refresh.RegenerationCost, Gold);

		Tap("Chapter1_Encounter1");
		Tap("Encounter_Back");
		// The counter can go below zero after paid rerolls. This precondition takes the next price
		// as RegenerationCost × (|counter| + 1). For example, a cost of 100 and a counter of -1
		// give 200, which must exceed the gold left.
		int left = Gold, counter = PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable;
		Assert.True(refresh.RegenerationCost * (System.Math.Abs(counter) + 1) > left);
		Tap("RefreshChapter");
		Tap("PromptOk");
		Run(0.5f);
		// A refused reroll keeps the gold, the counter and the map: encounter 1 is still explored.
		Assert.Equal(left, Gold);
		Assert.Equal(counter, PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable);
		Assert.True(Map.Encounters_All[0].EncounterData.Encounter_Explored);
	}

	[Fact]
	public void AQuestPaysOnceItsKillsAreDone()
	{
		OpenChapter();
		QuestGiver giver = Map.QuestGiversList[0];
		Tap("Chapter1_QuestGiver1");
		// Before the kills are logged, the claim button cannot be clicked.
		Assert.False(Map.QuestWindow.Claim_Button.interactable);
		Tap("Quest_Back");

		// The kill log already holds the quest's kills (as won fights leave it).
		foreach (var objective in giver.Objectives)
			PlayerManagerCM.instance.EnemiesKilled_Current.GetItems_List().Add(new List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> { (int)objective.Key, objective.Value });
		int gold = Gold;
		Tap("Chapter1_QuestGiver1");
		Tap("QuestClaim");
		Run(0.5f);
		// Gold grows by the giver's VC_GOLD reward.
		Assert.Equal(gold + giver.Rewards[EncounterReward.REWARD_TYPE.VC_GOLD], Gold);
		// Claimed: the giver no longer opens, so the reward cannot be claimed again.
		Assert.False(Program.Command(new[] { "click", "Chapter1_QuestGiver1" }));
		Assert.False(Map.QuestWindow.gameObject.activeSelf);
		Run(0.5f);
		// Half a second later, the gold has still been paid only once.
		Assert.Equal(gold + giver.Rewards[EncounterReward.REWARD_TYPE.VC_GOLD], Gold);
	}
}
