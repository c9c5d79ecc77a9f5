using System.Collections.Generic;
using System.Linq;
using BrivaVia;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;
using HERO = PrefabManager.HERO_TYPE;
using REWARD = EncounterReward.REWARD_TYPE;
using SPELL = PrefabManager.SPELL_TYPE;
using Object = UnityEngine.Object;

/// <summary>The spellbook, the tutorial, tooltips, prompts, messages, reward pop-ups, news, menu markers and sound.</summary>
public class SpellbookTests : GameTest
{
	static PlayerManagerCM Player { get { return PlayerManagerCM.instance; } }
	static GUIManagerCM Gui { get { return GUIManagerCM.instance; } }
	static SpellManager Book { get { return SpellManager.instance; } }
	static bool Tap(string name) { bool done = Program.Command(new[] { "click", name }); Run(0.3f); return done; }
	static void Taps(params string[] names) { foreach (string name in names) Assert.True(Tap(name), name); }
	static string Saved(string key) { return PlayFab.Internal.Title.Me.Data[key].Value; }
	static string[] Shown(string kind, int from) { return PlayerLoop.Logged.Skip(from).Where(l => l.StartsWith(kind)).ToArray(); }
	static float Volume() { Assert.True(AudioManager.instance.MasterMixer.GetFloat("MasterVolume", out float volume)); return volume; }

	/// <summary>Logs in (again, on the same device: the same account) and skips a new player's tutorial.</summary>
	static void Menu(bool skip = true)
	{
		PlayerLoop.Logged.Clear();
		StartMainScene();
		Run(0.5f);
		if (skip && Player.TutorialProgress == 0) Taps("SkipTutorial_Button");
	}

	/// <summary>A skeleton killed: the task of the warrior's second family, Slam, is done; the spellbook shows its learn button.</summary>
	static void LearnSlam()
	{
		Player.EnemiesKilled_Current.GetItems_List().Add(new List<ObscuredInt> { (int)HERO.SKELETON, 1 });
		Taps("Spellbook");
		Assert.True(Gui.Important_Spellbook.activeSelf);
		Taps("LearnSpell");
		Assert.False(Gui.Important_Spellbook.activeSelf);
	}

	[Fact]
	public void TutorialAllowsOnlyItsStepsButtonSkipKeepsTheProgressAndTheLastStepGives50Gems()
	{
		Menu(skip: false);
		Assert.True(Gui.Important_Goodies.activeSelf);
		Assert.False(Gui.News_GO.activeSelf);
		Assert.False(Tap("Spellbook"));
		Taps("Explore");
		Assert.Equal(1, Player.TutorialProgress);
		Assert.False(Tap("Map_Back"));
		Taps("Map_Chapter_1");
		Assert.Equal(2, Player.TutorialProgress);
		Run(0.5f);
		Taps("SkipTutorial_Button", "Map_Back");
		Assert.Equal(("19", 19), (Saved("TutorialProgress"), Player.TutorialProgress));
		Assert.True(new[] { "Forge", "Shop", "Spellbook", "Goodies" }.All(b => Program.Find(b).GetComponent<UnityEngine.UI.Button>().interactable));

		// After a restart the tutorial waits at its second part, and the news show.
		Menu(skip: false);
		Assert.Equal(19, Player.TutorialProgress);
		Assert.DoesNotContain(PlayerLoop.Logged, l => l.StartsWith("Tutorial_"));
		Assert.True(Gui.News_GO.activeSelf);
		Assert.False(string.IsNullOrEmpty(Gui.News_Header_Text.text));
		Assert.False(Gui.MM_Doll_GO.activeSelf);

		// Skipped while the spellbook step holds its back button, the book can still be left.
		Player.TutorialProgress = 12;
		TutorialManager.instance.Next();
		Taps("News_Close", "Spellbook");
		Assert.False(Tap("Spellbook_Back"));
		Taps("SkipTutorial_Button", "Spellbook_Back");
		Assert.Equal(19, Player.TutorialProgress);

		// The last step pays 50 gems with a reward pop-up and waits for its own continue button.
		int gems = Lantelin.Currency.Gems.Amount, from = PlayerLoop.Logged.Count;
		Player.TutorialProgress = 22;
		TutorialManager.instance.Next();
		Run(0.5f);
		Assert.Equal(gems + 50, Lantelin.Currency.Gems.Amount);
		Assert.Equal(new[] { "Reward: 50 Gems" }, Shown("Reward:", from));
		Taps("TutorialContinue");
		Assert.Equal("24", Saved("TutorialProgress"));
	}

	[Fact]
	public void TheDeckRefusesASixteenthCardIsPaddedWithTheBasicAttackAndIsSavedOnLeaving()
	{
		Menu();
		LearnSlam();
		Assert.Contains("Reward: 1 AXESLAM spell", PlayerLoop.Logged);
		Assert.EndsWith((int)SPELL.AXESLAM + ":1:;", Saved("SpellBook_Warrior"));

		// The deck is full of punches: the new spell is refused.
		Taps("Spell_Common#2");
		Assert.Contains("Message: Spellbook is full!", PlayerLoop.Logged);
		Assert.Equal("15/15", Book.DeckSize_Text.text);
		Assert.DoesNotContain(SPELL.AXESLAM, CombatManager.instance.AllPlayerSpellsInDeck);

		// A punch out, the slam in, and leaving saves the deck.
		Taps("HeroSpellSimple(Clone)", "Spell_Common#2");
		Assert.Equal("15/15", Book.DeckSize_Text.text);
		Taps("Spellbook_Back");
		Assert.Equal((int)SPELL.PUNCH + ":14:;" + (int)SPELL.AXESLAM + ":1:;", Saved("SpellsActive_Warrior"));
		Assert.Equal(14, CombatManager.instance.AllPlayerSpellsInDeck.Count(s => s == SPELL.PUNCH));

		// The slam back to the book: leaving tops the deck up with the basic attack.
		Taps("Spellbook", "HeroSpellSimple(Clone)#2");
		Assert.Equal("14/15", Book.DeckSize_Text.text);
		Taps("Spellbook_Back");
		Assert.Equal("15/15", Book.DeckSize_Text.text);
		Assert.Equal(Enumerable.Repeat(SPELL.PUNCH, 15), CombatManager.instance.AllPlayerSpellsInDeck);
		Assert.Equal((int)SPELL.PUNCH + ":14:;" + (int)SPELL.PUNCH + ":1:;", Saved("SpellsActive_Warrior"));
	}

	[Fact]
	public void TheDescriptionShowsTheTableAndTenCopiesEvolveIntoOneOfTheNextRarity()
	{
		Menu();
		LearnSlam();
		Player.GiveReward(REWARD.SPELL_COMMON, 8);   // a known common spell: Slam is the only one
		Gui.ShowRewardsEffect();
		Run(0.5f);
		Taps("Spellbook_Back", "Spellbook", "Spell_Common_Help#2");
		SpellDescriptionScreen screen = Gui.SpellDescription;
		Google2u.SpellsRow row = Google2u.Spells.Instance.GetRow("AXESLAM");
		int power = row._BasePower + (int)(row._SpellMultiplier * EquipManager.instance.EquipmentStats.TotalSpellPower);
		Assert.Equal((row._Name, row._ManaReq.ToString()), (screen.SpellName_Text.text, screen.SpellMana_Text.text));
		Assert.Equal(row._Description.Replace("%N", "<color=\"yellow\">" + power + "</color>"), screen.SpellDescription_Text.text);
		Assert.True(screen.Evolve_Button.gameObject.activeSelf);

		// Nine copies are not enough.
		Taps("Evolve");
		Assert.Contains("Message: To level up your spell you need at least 10 spells of the same quality in your spellbook!", PlayerLoop.Logged);
		Assert.False(Gui.PromptWindow.gameObject.activeSelf);

		// Ten: the prompt asks; cancel keeps them, OK turns them into one uncommon Slam.
		Player.GiveReward(REWARD.SPELL_COMMON, 1);
		Gui.ShowRewardsEffect();
		Run(0.5f);
		Taps("SpellDescription_Back", "Spellbook_Back", "Spellbook", "Spell_Common_Help#2", "Evolve", "PromptCancel");
		Assert.Equal(10, (int)Player.SpellBook_Current.GetPropsForItem((int)SPELL.AXESLAM)[1]);
		int from = PlayerLoop.Logged.Count;
		Taps("Evolve", "PromptOk");
		Assert.False(screen.gameObject.activeSelf);
		Assert.Equal(new[] { "Reward: 1 AXESLAM_UNCOMMON spell" }, Shown("Reward:", from));
		Assert.EndsWith((int)SPELL.AXESLAM + ":0:;" + (int)SPELL.AXESLAM_UNCOMMON + ":1:;", Saved("SpellBook_Warrior"));
		Assert.Contains(Book.SpellBookSpells, s => s.SpellType == SPELL.AXESLAM_UNCOMMON && s.Quantity == 1);
	}

	[Fact]
	public void ALegendarySpellRewardIsTheLegendaryTierOfAFamilyTheHeroKnows()
	{
		Menu();
		Player.AddSpellToPlayer(SPELL.TAUNT, 1, true);
		Taps("Spellbook");
		int from = PlayerLoop.Logged.Count;
		Player.GiveReward(REWARD.SPELL_LEGENDARY, 1);
		Gui.ShowRewardsEffect();
		Run(0.5f);
		Assert.Equal(new[] { "Reward: 1 TAUNT_LEGENDARY spell" }, Shown("Reward:", from));
		Assert.Equal(PrefabManager.RARITY.LEGENDARY, Book.GetSpellRarity(SPELL.TAUNT_LEGENDARY));
	}

	[Fact]
	public void AStatTooltipShowsItsBlessingAndCurseLinesAndATapClosesIt()
	{
		Menu();
		Taps("Equipment", "SkipTutorial_Button");
		// The map: a finished shrine blessed health, an explored curse weakens defense.
		List<EncounterData> map = Player.EncounterDataList;
		(map[0].Encounter_Explored, map[0].EncounterType, map[0].StatAlternation_Type, map[0].StatAlternation_Amount) = (true, EncounterGenerator.ENCOUNER_TYPE.FINISHED, PrefabManager.STAT_TYPE.HEALTH, 12);
		(map[1].Encounter_Explored, map[1].EncounterType, map[1].StatAlternation_Type, map[1].StatAlternation_Amount) = (true, EncounterGenerator.ENCOUNER_TYPE.CURSE, PrefabManager.STAT_TYPE.DEFENSE, -3);
		Taps("Tooltip_INVENTORY_HEALTH");
		Tooltip tip = Object.FindObjectOfType<Tooltip>();
		Assert.Equal("Health", tip.Header_Text.text);
		Assert.EndsWith("dying\n<color=\"#6acf3c\">\nBlessed</color>\n<color=\"#6acf3c\">12</color>", tip.Body_Text.text);
		Assert.True(AudioManager.instance.TooltipPop_Audio.isPlaying);
		Taps("Tooltip(Clone)");
		Assert.Null(Object.FindObjectOfType<Tooltip>());

		Taps("Tooltip_INVENTORY_DEFENSE");
		Assert.EndsWith("\n<color=\"#f257c4\">\nCursed</color>\n<color=\"#f257c4\">-3</color>\n<i>(Defeat cursed levels to remove the curse!)</i>", Object.FindObjectOfType<Tooltip>().Body_Text.text);
		Taps("Tooltip(Clone)", "Tooltip_INVENTORY_MANA");
		Assert.Equal("Maximum amount of mana.\nMana is used to cast spells", Object.FindObjectOfType<Tooltip>().Body_Text.text);
	}

	[Fact]
	public void MuteIsKeptAfterARestartAndTheMusicFollowsTheScreen()
	{
		Menu();
		AudioManager audio = AudioManager.instance;
		Assert.True(audio.Music_MainMenu_Audio.isPlaying);
		audio.PlayAudio(AudioManager.AUDIO_TYPE.MUSIC_BATTLE);
		Assert.Equal((false, true), (audio.Music_MainMenu_Audio.isPlaying, audio.Music_Battle_Audio.isPlaying));
		Taps("Mute");
		Assert.Equal(-80f, Volume(), 0f);

		Menu();
		Assert.True(Object.FindObjectOfType<MuteButton>().toggleButton.isOn);
		Assert.Equal(-80f, Volume(), 0f);
		Taps("Mute");
		Assert.Equal(0f, Volume(), 0f);
		Assert.Equal(0, PlayerPrefs.GetInt("MUTE"));
	}
}
