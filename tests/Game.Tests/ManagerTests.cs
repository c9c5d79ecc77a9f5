/*
 * Tests the player manager's login load, its reward handling and the hero switch against the
 * PlayFab title, driving the engine with PlayerLoop frames. Saved reads the logged-in player's
 * user data from the title, and Held rebuilds what the player manager holds under the same keys,
 * so comparing the two shows whether each held value reached the server. Equipped turns a hero's
 * six equipped ids into EQUIP_ID names in a fixed slot order. Each fact starts the main scene,
 * which waits for the "logged in and loaded" log line, then runs more game time so asynchronous
 * saves and callbacks finish before anything is asserted.
 */
using System.Collections.Generic;
using System.Linq;
using BrivaVia;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;
using static PrefabManager;

/// <summary>The game's managers: the login that loads the player, rewards, and the hero switch.</summary>
public class ManagerTests : GameTest
{
	/// <summary>The user data the PlayFab title keeps for the logged-in player.</summary>
	static Dictionary<string, string> Saved()
	{
		// Stays null unless the request's callback runs during the tenth of a second of frames
		// below; callbacks are only delivered while frames run.
		Dictionary<string, string> data = null;
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => data = r.Data.ToDictionary(d => d.Key, d => d.Value.Value), null);
		Run(0.1f);
		return data;
	}

	/// <summary>What the player holds under the keys it saves; a new account must have saved all of them.</summary>
	static Dictionary<string, string> Held()
	{
		// Mirrors the saved keys one for one, so a key added to the player's saves but not here
		// goes unchecked.
		PlayerManagerCM p = PlayerManagerCM.instance;
		var held = new Dictionary<string, string>
		{
			{ "HeroType_Choosen", ((int)p.HeroType).ToString() }, { "TutorialProgress", p.TutorialProgress.ToString() },
			{ "Hero_Unlocks", p.Hero_Unlocks.Items_string }, { "Picklocks", p.Picklocks.Items_string },
			{ "LuckyPick_Rewards", p.LuckyPick_Rewards.Items_string }, { "Bazaar_Offers", p.Bazaar_Offers.Items_string },
			{ "Singleplayer_Encounters_Info", p.Singleplayer_Encounters_Info.Items_string },
			{ "Singleplayer_Encounters_Rewards", p.Singleplayer_Encounters_Rewards.Items_string },
			{ "Singleplayer_Encounters_Enemies", p.Singleplayer_Encounters_Enemies.Items_string },
		};
		// Per-hero keys are built by name: "SpellBook" and "Mage" give both the field
		// SpellBook_Mage and the key "SpellBook_Mage"; 3 heroes times 7 lists add 21 entries to
		// the 9 fixed ones.
		foreach (string hero in new[] { "Warrior", "Mage", "Priest" })
			foreach (string list in new[] { "PlayerEquip", "SpellsActive", "SpellBook", "EnemiesKilled", "QuestgiversStatus", "TreasureChests", "Recipes" })
			{
				// A renamed field makes GetField return null and the test throw here; Items_string
				// is looked up on the runtime type, so any list type with that property works.
				object value = typeof(PlayerManagerCM).GetField(list + "_" + hero).GetValue(p);
				held.Add(list + "_" + hero, (string)value.GetType().GetProperty("Items_string").GetValue(value));
			}
		return held;
	}

	/// <summary>
	/// Slot order is weapon, body, head, boots, ring, amulet, the same order AssertHero reads the
	/// equipped pieces in.
	/// </summary>
	static string[] Equipped(HERO_TYPE hero)
	{
		PlayerManagerCM p = PlayerManagerCM.instance;
		return new[] { p.getEquiped_Weapon(hero), p.getEquiped_Body(hero), p.getEquiped_Head(hero), p.getEquiped_Boots(hero), p.getEquiped_Ring(hero), p.getEquiped_Amulet(hero) }
			.Select(id => ((EQUIP_ID)id).ToString()).ToArray();
	}

	/// <summary>
	/// A fresh data folder means a new device and so a new account, which gets the defaults checked
	/// below.
	/// </summary>
	[Fact]
	public void ANewAccountGetsTheDefaultsSavedAndASecondStartFindsTheSameAccountAndItsValues()
	{
		StartMainScene();
		Run(1f);   // the new game day's check and its saves
		PlayerManagerCM p = PlayerManagerCM.instance;
		Assert.True(GUIManagerCM.instance.MainMenu_Screen.activeSelf);
		Assert.False(GUIManagerCM.instance.Login_Screen.activeSelf);
		Assert.Equal(HERO_TYPE.WARRIOR, p.HeroType);
		Assert.Equal("Enter Name", p.PlayerTitleName);
		Assert.Equal(0, p.TutorialProgress);
		// Three entries, only the first set to "1".
		Assert.Equal(new[] { "1", "0", "0" }, p.Hero_Unlocks.GetItems_List());
		Assert.Equal(3, p.Picklocks.GetItems_List().Count);
		// The default counts are taken from the scene's reward window and the Bazaar prefab, so
		// these checks follow changes to those assets.
		Assert.Equal(GUIManagerCM.instance.LuckyPickWindow.Rewards.Count, p.LuckyPick_Rewards.GetItems_List().Count);
		Assert.Equal(instance.Screen_Bazaar_Prefab.GetComponent<BazaarWindow>().BazaarOffers.Count, p.Bazaar_Offers.GetItems_List().Count);

		// Each hero: its six starter items equipped, a full deck and a spellbook of its basic attack.
		var basic = new Dictionary<HERO_TYPE, SPELL_TYPE> { { HERO_TYPE.WARRIOR, SPELL_TYPE.PUNCH }, { HERO_TYPE.MAGE, SPELL_TYPE.PUNCH_MAGE }, { HERO_TYPE.PRIEST, SPELL_TYPE.PUNCH_PRIEST } };
		foreach (var hero in basic)
		{
			string[] items = Equipped(hero.Key);
			// Each id must be the hero's enum name, an uppercase word and "_0", such as a name of
			// the form WARRIOR_<letters>_0.
			Assert.All(items, id => Assert.Matches("^" + hero.Key + "_[A-Z]+_0$", id));
			// Six distinct names means no id fills two slots.
			Assert.Equal(6, items.Distinct().Count());
			// Maps the enum to the casing used in the field names.
			string suffix = hero.Key == HERO_TYPE.WARRIOR ? "Warrior" : hero.Key == HERO_TYPE.MAGE ? "Mage" : "Priest";
			foreach (string list in new[] { "SpellBook_", "SpellsActive_" })
			{
				// Index 1 of the basic attack's props is the value GiveReward raises by the number
				// of copies given (MAX_DECK_SIZE + 3 after three).
				var spells = (PF_ListWithProps)typeof(PlayerManagerCM).GetField(list + suffix).GetValue(p);
				Assert.Equal(SpellManager.MAX_DECK_SIZE, (int)spells.GetPropsForItem((int)hero.Value)[1]);
			}
		}
		// One encounter per map button, with an entry in each of the three encounter lists.
		int[] ids = instance.Screen_Singleplayer_Prefab.GetComponent<SingleplayerManager>().Encounters_All.Select(e => e.EncounterButtonID).ToArray();
		// Guards the checks below against passing on an empty list.
		Assert.NotEmpty(ids);
		Assert.Equal(ids, p.EncounterDataList.Select(e => e.EncounterID));
		Assert.All(ids, id => Assert.All(new[] { p.Singleplayer_Encounters_Info, p.Singleplayer_Encounters_Rewards, p.Singleplayer_Encounters_Enemies }, l => Assert.NotNull(l.GetPropsForItem(id))));

		// Every default is saved on the PlayFab title.
		Dictionary<string, string> saved = Saved();
		Dictionary<string, string> held = Held();
		// GetValueOrDefault turns a missing key into null, so it fails as a value mismatch instead
		// of a KeyNotFoundException.
		Assert.All(held, kv => Assert.Equal(kv.Value, saved.GetValueOrDefault(kv.Key)));

		// The user skips the tutorial; the next start on this device finds the same account and what it saved.
		string account = p.PlayfabID;
		// Program.Command clicks a scene object by its name.
		Program.Command(new[] { "click", "SkipTutorial_Button" });
		Run(1f);
		held = Held();
		Assert.Equal("19", held["TutorialProgress"]);
		// A reset on the same folder with the device id left unchanged acts as a restart on the
		// same device, so the login must find the same account.
		PlayerLoop.Reset(DataFolder);
		Scenes.RegisterAll();
		StartMainScene();
		Run(1f);
		Assert.Equal(account, PlayerManagerCM.instance.PlayfabID);
		Dictionary<string, string> again = Held();
		// Prefixing the key makes a failure name the key that differs.
		Assert.All(held, kv => Assert.Equal(kv.Key + "=" + kv.Value, kv.Key + "=" + again[kv.Key]));
		saved = Saved();
		Assert.All(held, kv => Assert.Equal(kv.Key + "=" + kv.Value, kv.Key + "=" + saved.GetValueOrDefault(kv.Key)));
	}

	[Fact]
	public void GiveRewardPutsEachTypeWhereItBelongsAndQueuesItsEffect()
	{
		StartMainScene();
		PlayerManagerCM p = PlayerManagerCM.instance;
		// Baseline taken after login so only this test's rewards count.
		int gold = Lantelin.Currency.Gold.Amount, gems = Lantelin.Currency.Gems.Amount;

		p.GiveReward(EncounterReward.REWARD_TYPE.VC_GOLD, 250);
		p.GiveReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, 3);   // a new hero knows no spell family: copies of its basic attack
		p.GiveReward(EncounterReward.REWARD_TYPE.ITEM_COMMON, 1);
		p.GiveReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1);
		// Lets the rewards' saves and window updates finish.
		Run(0.5f);

		Assert.Equal(gold + 250, Lantelin.Currency.Gold.Amount);
		Assert.Equal(SpellManager.MAX_DECK_SIZE + 3, (int)p.SpellBook_Current.GetPropsForItem((int)SPELL_TYPE.PUNCH)[1]);
		// Exactly one recipe must have been added; its id is parsed back to an EQUIP_ID to read
		// hero and rarity.
		Equip_Config recipe = new Equip_Config((EQUIP_ID)int.Parse(Assert.Single(p.Recipes_Current.GetItems_List())));
		Assert.Equal(HERO_TYPE.WARRIOR, recipe.Hero_type);
		Assert.Equal(RARITY.COMMON, recipe.Rarity);
		// A recipe is not equipment: the warrior gets no piece of that id.
		Assert.Null(p.PlayerEquip_CurrentHero.GetPropsForItem((int)recipe.Equip_ID));
		Assert.True(GUIManagerCM.instance.Important_Forge.activeSelf);
		// The chest entry's first prop is the reward type itself, compared as a long.
		Assert.Equal((long)EncounterReward.REWARD_TYPE.CHEST_WOODEN, Assert.Single(p.TreasureChests_Current.GetItems_List())[0]);
		Assert.Single(GUIManagerCM.instance.TreasureRewardsWindow.RewardChests);
		Dictionary<string, string> saved = Saved();
		// A new account plays the warrior, so the warrior's lists are where these rewards were
		// saved.
		foreach (string key in new[] { "SpellBook_Warrior", "Recipes_Warrior", "TreasureChests_Warrior" })
			Assert.Equal(Held()[key], saved[key]);

		// The queued effects show one at a time, in order, once shown.
		int mark = PlayerLoop.Logged.Count;
		// The first queued effect shows at once; the rest follow only as game time runs.
		GUIManagerCM.instance.ShowRewardsEffect();
		Assert.Equal(new[] { "Reward: 250 Gold, 0 Exp" }, PlayerLoop.Logged.Skip(mark).Where(l => l.StartsWith("Reward:")));
		Run(1f);
		// Effects appear in the order the rewards were given.
		Assert.Equal(new[] { "Reward: 250 Gold, 0 Exp", "Reward: 3 PUNCH spell", "Reward: " + recipe.EquipName + " recipe", "Reward: Wooden Chest" },
			PlayerLoop.Logged.Skip(mark).Where(l => l.StartsWith("Reward:")));

		// Postponed rewards wait until they are given, and then show themselves.
		p.AddToPosponedRewards(EncounterReward.REWARD_TYPE.VC_GEMS, 5);
		// Adding a postponed reward alone changes no balance.
		Run(0.5f);
		Assert.Equal(gems, Lantelin.Currency.Gems.Amount);
		mark = PlayerLoop.Logged.Count;
		p.GivePosponedRewards();
		Run(1f);
		Assert.Equal(gems + 5, Lantelin.Currency.Gems.Amount);
		Assert.Equal(new[] { "Reward: 5 Gems" }, PlayerLoop.Logged.Skip(mark).Where(l => l.StartsWith("Reward:")));
	}

	[Fact]
	public void ChoosingAHeroSwitchesEveryCurrentListAndWhatDependsOnIt()
	{
		StartMainScene();
		PlayerManagerCM p = PlayerManagerCM.instance;
		// The warrior is current, so only the warrior's treasury gets the chest.
		p.GiveReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1);   // a chest in the warrior's treasury
		Run(0.5f);
		CharacterChangeScreen heroes = GUIManagerCM.instance.CharacterChangeWindow;

		// Checks that each _Current list is the hero's own list object (Assert.Same), and that
		// equipment, deck, chest window, main-menu doll and the saved hero type all follow the
		// switch.
		void AssertHero(HERO_TYPE hero, string name, SPELL_TYPE basic, int chests)
		{
			Assert.Equal(hero, p.HeroType);
			foreach (string list in new[] { "PlayerEquip", "SpellsActive", "SpellBook", "EnemiesKilled", "QuestgiversStatus", "TreasureChests", "Recipes" })
				Assert.Same(typeof(PlayerManagerCM).GetField(list + "_" + name).GetValue(p), typeof(PlayerManagerCM).GetField(list + (list == "PlayerEquip" ? "_CurrentHero" : "_Current")).GetValue(p));
			EquipManager armory = EquipManager.instance;
			Equip_Piece[] slots = { armory.Weapon_Equiped_Piece, armory.Body_Equiped_Piece, armory.Head_Equiped_Piece, armory.Boots_Equiped_Piece, armory.Ring_Equiped_Piece, armory.Amulet_Equiped_Piece };
			Assert.Equal(Equipped(hero), slots.Select(s => s.EquipConfig.Equip_ID.ToString()));
			Assert.Equal(Enumerable.Repeat(basic, SpellManager.MAX_DECK_SIZE), CombatManager.instance.AllPlayerSpellsInDeck);
			Assert.Equal(chests, GUIManagerCM.instance.TreasureRewardsWindow.RewardChests.Count);
			Assert.StartsWith(name + "Character", instance.MM_Doll_GO.name);
			Assert.Equal(((int)hero).ToString(), Saved()["HeroType_Choosen"]);
		}

		// Switching back to the warrior last shows the earlier chest is still there, so each hero
		// keeps its own lists.
		heroes.HeroChoosenMage();
		Run(0.5f);
		AssertHero(HERO_TYPE.MAGE, "Mage", SPELL_TYPE.PUNCH_MAGE, 0);
		heroes.HeroChoosenPriest();
		Run(0.5f);
		AssertHero(HERO_TYPE.PRIEST, "Priest", SPELL_TYPE.PUNCH_PRIEST, 0);
		heroes.HeroChoosenWarrior();
		Run(0.5f);
		AssertHero(HERO_TYPE.WARRIOR, "Warrior", SPELL_TYPE.PUNCH, 1);
	}
}
