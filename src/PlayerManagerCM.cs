using System;
using System.Collections.Generic;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// The player's state: the values loaded from PlayFab user data and title data, the per-hero lists
/// with their *_Current aliases, and the reward, spell, recipe and equipment bookkeeping.
/// </summary>
public class PlayerManagerCM : MonoBehaviour
{
	/// <summary>
	/// Int constants, not an enum, because the flags they are compared with are ints (e.g. LuckyPick_Claimed).
	/// </summary>
	public static class ToggleValue
	{
		public const int NO = 0;
		public const int YES = 1;
	}

	private static PlayerManagerCM _instance;
	public static PlayerManagerCM instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<PlayerManagerCM>();
			}
			return _instance;
		}
	}

	static readonly PrefabManager.HERO_TYPE[] Heroes = { PrefabManager.HERO_TYPE.WARRIOR, PrefabManager.HERO_TYPE.MAGE, PrefabManager.HERO_TYPE.PRIEST };

	// Set by PlayfabManagerCM from the login result.
	public string PlayfabID;
	public string PlayerTitleName = "Enter Name";

	public PrefabManager.HERO_TYPE HeroType = PrefabManager.HERO_TYPE.WARRIOR;
	public bool IsPlayingMultiplayerGame;
	public bool ChatPopupsEnabled = true;

	// Per-hero lists; the *_Current ones are the same objects as the chosen hero's (see SetupHero).
	public PF_ListWithProps PlayerEquip_Warrior = new PF_ListWithProps(), PlayerEquip_Mage = new PF_ListWithProps(), PlayerEquip_Priest = new PF_ListWithProps(), PlayerEquip_CurrentHero;
	public PF_ListWithProps SpellsActive_Warrior = new PF_ListWithProps(), SpellsActive_Mage = new PF_ListWithProps(), SpellsActive_Priest = new PF_ListWithProps(), SpellsActive_Current;
	public PF_ListWithProps SpellBook_Warrior = new PF_ListWithProps(), SpellBook_Mage = new PF_ListWithProps(), SpellBook_Priest = new PF_ListWithProps(), SpellBook_Current;
	public PF_ListWithProps EnemiesKilled_Warrior = new PF_ListWithProps(), EnemiesKilled_Mage = new PF_ListWithProps(), EnemiesKilled_Priest = new PF_ListWithProps(), EnemiesKilled_Current;
	public PF_ListWithProps QuestgiversStatus_Warrior = new PF_ListWithProps(), QuestgiversStatus_Mage = new PF_ListWithProps(), QuestgiversStatus_Priest = new PF_ListWithProps(), QuestgiversStatus_Current;
	public PF_ListWithProps_Long TreasureChests_Warrior = new PF_ListWithProps_Long(), TreasureChests_Mage = new PF_ListWithProps_Long(), TreasureChests_Priest = new PF_ListWithProps_Long(), TreasureChests_Current;
	public PF_List Recipes_Warrior = new PF_List(), Recipes_Mage = new PF_List(), Recipes_Priest = new PF_List(), Recipes_Current;

	public PF_ListWithProps Singleplayer_Encounters_Info = new PF_ListWithProps();
	public PF_ListWithProps Singleplayer_Encounters_Rewards = new PF_ListWithProps();
	public PF_ListWithProps Singleplayer_Encounters_Enemies = new PF_ListWithProps();
	public List<EncounterData> EncounterDataList = new List<EncounterData>();

	public PF_List Hero_Unlocks = new PF_List();
	public PF_List Picklocks = new PF_List();
	public PF_List LuckyPick_Rewards = new PF_List();
	public PF_ListWithProps Bazaar_Offers = new PF_ListWithProps();
	public PF_ListWithProps DungeonsClaimDay = new PF_ListWithProps();

	public int LuckyPick_Claimed, LuckyPick_PicksLeft, LuckyPick_SpecialReward;
	public int BazaarOffersAlreadyRefreshed;
	public int NumberOfFreeChapterRefreshesAvailable;
	public int DayOfClaimedPerk;
	public long LoyaltyCardExpireDate_Monthly = -1, LoyaltyCardExpireDate_Season = -1, LoyaltyCardExpireDate_Annual = -1;
	public int LoyaltyCardLastClaimDay_Month, LoyaltyCardLastClaimDay_Season, LoyaltyCardLastClaimDay_Annual;

	// Title data (config set on the server).
	public int HealthBase, ManaBase, HandSizeBase;
	public float GemsSaleAmount = 1f;
	public int Dungeon_Boss_Enabled, Dungeon_Boss_Bonus_Hours;
	public float Dungeon_Boss_Power_Multiplier = 1f;
	public int MonsterHuntTOPPlacesRewarded;

	private int tutorialProgress;
	/// <summary>
	/// Tutorial step (0 new, 19 second part, 100 done); nothing else saves it, so every change is saved here.
	/// </summary>
	public int TutorialProgress
	{
		get { return tutorialProgress; }
		set
		{
			tutorialProgress = value;
			PlayfabManagerCM.instance.SaveDataToPlayfab("TutorialProgress", tutorialProgress.ToString(), false);
		}
	}

	private List<KeyValuePair<EncounterReward.REWARD_TYPE, int>> posponedRewards = new List<KeyValuePair<EncounterReward.REWARD_TYPE, int>>();
	private Dictionary<string, UserDataRecord> loadedData;
	private Dictionary<string, string> missingData = new Dictionary<string, string>();

	#region LOADING
	/// <summary>
	/// Fills the player from the logged-in user's data and the title data. A missing key gets the new
	/// account's default, and all such defaults are saved. Ends with SetupHero for the chosen hero.
	/// </summary>
	public void LoadPlayerData(Dictionary<string, UserDataRecord> userData, Dictionary<string, string> titleData)
	{
		loadedData = userData;
		missingData.Clear();

		HeroType = (PrefabManager.HERO_TYPE)int.Parse(Read("HeroType_Choosen", ((int)PrefabManager.HERO_TYPE.WARRIOR).ToString()));
		tutorialProgress = int.Parse(Read("TutorialProgress", "0"));

		foreach (PrefabManager.HERO_TYPE hero in Heroes)
		{
			string suffix = HeroKey(hero);
			// The deck and the spellbook start with a full deck of the hero's basic attack.
			string basicSpell = (int)Pick(hero, PrefabManager.SPELL_TYPE.PUNCH, PrefabManager.SPELL_TYPE.PUNCH_MAGE, PrefabManager.SPELL_TYPE.PUNCH_PRIEST) + ":" + SpellManager.MAX_DECK_SIZE + ":;";
			Pick(hero, PlayerEquip_Warrior, PlayerEquip_Mage, PlayerEquip_Priest).Items_string = Read("PlayerEquip" + suffix, StarterEquip(hero));
			Pick(hero, SpellsActive_Warrior, SpellsActive_Mage, SpellsActive_Priest).Items_string = Read("SpellsActive" + suffix, basicSpell);
			Pick(hero, SpellBook_Warrior, SpellBook_Mage, SpellBook_Priest).Items_string = Read("SpellBook" + suffix, basicSpell);
			Pick(hero, EnemiesKilled_Warrior, EnemiesKilled_Mage, EnemiesKilled_Priest).Items_string = Read("EnemiesKilled" + suffix, "");
			Pick(hero, QuestgiversStatus_Warrior, QuestgiversStatus_Mage, QuestgiversStatus_Priest).Items_string = Read("QuestgiversStatus" + suffix, "");
			Pick(hero, TreasureChests_Warrior, TreasureChests_Mage, TreasureChests_Priest).Items_string = Read("TreasureChests" + suffix, "");
			Pick(hero, Recipes_Warrior, Recipes_Mage, Recipes_Priest).Items_string = Read("Recipes" + suffix, "");
		}

		// Warrior is unlocked from the start; the other two are bought (CharacterChangeScreen).
		Hero_Unlocks.Items_string = Read("Hero_Unlocks", "1;0;0;");
		Picklocks.Items_string = Read("Picklocks", "-1;-1;-1;");
		DungeonsClaimDay.Items_string = Read("DungeonsClaimDay", "");

		LuckyPick luckyPick = GUIManagerCM.instance.LuckyPickWindow;
		string board = string.Empty;
		for (int i = 0; i < luckyPick.Rewards.Count; i++)
		{
			board += i + ";";
		}
		LuckyPick_Rewards.Items_string = Read("LuckyPick_Rewards", board);
		LuckyPick_Claimed = int.Parse(Read("LuckyPick_Claimed", ToggleValue.NO.ToString()));
		LuckyPick_PicksLeft = int.Parse(Read("LuckyPick_PicksLeft", luckyPick.SPECIAL_REWARD_PICKS_AMOUNT.ToString()));
		LuckyPick_SpecialReward = int.Parse(Read("LuckyPick_SpecialReward", "0"));

		// One [offer index, purchased] entry per bazaar place.
		string offers = string.Empty;
		foreach (BazaarOffer place in PrefabManager.instance.Screen_Bazaar_Prefab.GetComponent<BazaarWindow>().BazaarOffers)
		{
			offers += UnityEngine.Random.Range(0, PrefabManager.instance.BazarOffersData.Count) + ":0:;";
		}
		Bazaar_Offers.Items_string = Read("Bazaar_Offers", offers);
		BazaarOffersAlreadyRefreshed = int.Parse(Read("BazaarOffersAlreadyRefreshed", "0"));

		// A new player gets one free chapter re-roll (RefreshChapterButton uses it before charging gold).
		NumberOfFreeChapterRefreshesAvailable = int.Parse(Read("NumberOfFreeChapterRefreshesAvailable", "1"));
		DayOfClaimedPerk = int.Parse(Read("DayOfClaimedPerk", "0"));
		LoyaltyCardExpireDate_Monthly = long.Parse(Read("LoyaltyCardExpireDate_Monthly", "-1"));
		LoyaltyCardExpireDate_Season = long.Parse(Read("LoyaltyCardExpireDate_Season", "-1"));
		LoyaltyCardExpireDate_Annual = long.Parse(Read("LoyaltyCardExpireDate_Annual", "-1"));
		LoyaltyCardLastClaimDay_Month = int.Parse(Read("LoyaltyCardLastClaimDay_Month", "0"));
		LoyaltyCardLastClaimDay_Season = int.Parse(Read("LoyaltyCardLastClaimDay_Season", "0"));
		LoyaltyCardLastClaimDay_Annual = int.Parse(Read("LoyaltyCardLastClaimDay_Annual", "0"));

		LoadEncounters();

		HealthBase = int.Parse(TitleValue(titleData, "HealthBase", "100"));
		ManaBase = int.Parse(TitleValue(titleData, "ManaBase", "3"));
		HandSizeBase = int.Parse(TitleValue(titleData, "HandSizeBase", "3"));
		GemsSaleAmount = float.Parse(TitleValue(titleData, "GemsSaleAmount", "1"), CultureInfo.InvariantCulture);
		Dungeon_Boss_Enabled = int.Parse(TitleValue(titleData, "Dungeon_Boss_Enabled", "0"));
		Dungeon_Boss_Bonus_Hours = int.Parse(TitleValue(titleData, "Dungeon_Boss_Bonus_Hours", "0"));
		Dungeon_Boss_Power_Multiplier = float.Parse(TitleValue(titleData, "Dungeon_Boss_Power_Multiplier", "1"), CultureInfo.InvariantCulture);
		MonsterHuntTOPPlacesRewarded = int.Parse(TitleValue(titleData, "MonsterHuntTOPPlacesRewarded", "10"));

		ChatPopupsEnabled = PlayerPrefs.GetInt("ChatPopups", 1) == 1;

		// PlayFab takes at most 10 keys per UpdateUserData call.
		Dictionary<string, string> bundle = new Dictionary<string, string>();
		foreach (KeyValuePair<string, string> pair in missingData)
		{
			bundle.Add(pair.Key, pair.Value);
			if (bundle.Count == 10)
			{
				PlayfabManagerCM.instance.SaveDataToPlayfabBundle(bundle);
				bundle = new Dictionary<string, string>();
			}
		}
		if (bundle.Count > 0)
		{
			PlayfabManagerCM.instance.SaveDataToPlayfabBundle(bundle);
		}

		SetupHero();
	}

	/// <summary>
	/// Every encounter of the map gets an entry in the three encounter lists (so EncounterData can save
	/// into them) and an EncounterData object that the map's EncounterGenerators link to.
	/// </summary>
	void LoadEncounters()
	{
		Singleplayer_Encounters_Info.Items_string = Read("Singleplayer_Encounters_Info", "");
		Singleplayer_Encounters_Rewards.Items_string = Read("Singleplayer_Encounters_Rewards", "");
		Singleplayer_Encounters_Enemies.Items_string = Read("Singleplayer_Encounters_Enemies", "");

		EncounterDataList.Clear();
		bool added = false;
		foreach (EncounterGenerator encounter in PrefabManager.instance.Screen_Singleplayer_Prefab.GetComponent<SingleplayerManager>().Encounters_All)
		{
			int id = encounter.EncounterButtonID;
			// Info is [id, type UNKNOWN (so it gets rolled), stat NONE, amount, explored].
			added |= AddEntryIfMissing(Singleplayer_Encounters_Info, id, (int)EncounterGenerator.ENCOUNER_TYPE.UNKNOWN, (int)PrefabManager.STAT_TYPE.NONE, 0, 0);
			added |= AddEntryIfMissing(Singleplayer_Encounters_Rewards, id);
			added |= AddEntryIfMissing(Singleplayer_Encounters_Enemies, id);
			EncounterDataList.Add(new EncounterData(id));
		}
		if (added)
		{
			missingData["Singleplayer_Encounters_Info"] = Singleplayer_Encounters_Info.Items_string;
			missingData["Singleplayer_Encounters_Rewards"] = Singleplayer_Encounters_Rewards.Items_string;
			missingData["Singleplayer_Encounters_Enemies"] = Singleplayer_Encounters_Enemies.Items_string;
		}
	}

	bool AddEntryIfMissing(PF_ListWithProps list, params int[] entry)
	{
		if (list.GetPropsForItem(entry[0], 0) != null)
		{
			return false;
		}
		List<ObscuredInt> props = new List<ObscuredInt>();
		foreach (int value in entry)
		{
			props.Add(value);
		}
		list.GetItems_List().Add(props);
		return true;
	}

	string Read(string key, string defaultValue)
	{
		UserDataRecord record;
		if (loadedData != null && loadedData.TryGetValue(key, out record) && record != null && record.Value != null)
		{
			return record.Value;
		}
		missingData[key] = defaultValue;
		return defaultValue;
	}

	static string TitleValue(Dictionary<string, string> titleData, string key, string defaultValue)
	{
		string value;
		if (titleData != null && titleData.TryGetValue(key, out value) && !string.IsNullOrEmpty(value))
		{
			return value;
		}
		return defaultValue;
	}

	/// <summary>
	/// The hero's six tier-0 items (HERO_..._0), equipped: [id, equipped, level, shards].
	/// </summary>
	static string StarterEquip(PrefabManager.HERO_TYPE hero)
	{
		string items = string.Empty;
		foreach (PrefabManager.EQUIP_ID id in Enum.GetValues(typeof(PrefabManager.EQUIP_ID)))
		{
			if (id.ToString().StartsWith(hero + "_") && id.ToString().EndsWith("_0"))
			{
				items += (int)id + ":1:0:" + EquipManager.SHARDS_NEEDED_FOR_ITEM + ":;";
			}
		}
		return items;
	}

	/// <summary>
	/// Key suffix of a hero's lists: "_Warrior", "_Mage", "_Priest".
	/// </summary>
	static string HeroKey(PrefabManager.HERO_TYPE hero)
	{
		return Pick(hero, "_Warrior", "_Mage", "_Priest");
	}

	static T Pick<T>(PrefabManager.HERO_TYPE hero, T warrior, T mage, T priest)
	{
		return hero == PrefabManager.HERO_TYPE.MAGE ? mage : hero == PrefabManager.HERO_TYPE.PRIEST ? priest : warrior;
	}
	#endregion

	#region HERO
	/// <summary>
	/// Points every *_Current list at the lists of HeroType, then rebuilds the armory and the dolls,
	/// the spellbook and the treasury for that hero.
	/// </summary>
	public void SetupHero()
	{
		PlayerEquip_CurrentHero = Pick(HeroType, PlayerEquip_Warrior, PlayerEquip_Mage, PlayerEquip_Priest);
		SpellsActive_Current = Pick(HeroType, SpellsActive_Warrior, SpellsActive_Mage, SpellsActive_Priest);
		SpellBook_Current = Pick(HeroType, SpellBook_Warrior, SpellBook_Mage, SpellBook_Priest);
		EnemiesKilled_Current = Pick(HeroType, EnemiesKilled_Warrior, EnemiesKilled_Mage, EnemiesKilled_Priest);
		QuestgiversStatus_Current = Pick(HeroType, QuestgiversStatus_Warrior, QuestgiversStatus_Mage, QuestgiversStatus_Priest);
		TreasureChests_Current = Pick(HeroType, TreasureChests_Warrior, TreasureChests_Mage, TreasureChests_Priest);
		Recipes_Current = Pick(HeroType, Recipes_Warrior, Recipes_Mage, Recipes_Priest);

		// CreateEquipment ends in RefreshDoll, which also sets up the main-menu doll.
		EquipManager.instance.CreateEquipment();
		SpellManager.instance.InitSpellManager();
		GUIManagerCM.instance.TreasureRewardsWindow.InitTreasureChests();
	}

	/// <summary>
	/// Sum of the map's blessings and curses on a stat, as the map labels show them: explored
	/// encounters, shrines only once finished (a finished curse has its amount zeroed). The
	/// IMUNE_TO_CURSES hunt perk ("Your heroes are imune to curses", HuntPerk) leaves curses out.
	/// </summary>
	public int GetStatAlternation(PrefabManager.STAT_TYPE statType)
	{
		bool immuneToCurses = MonsterHunt.HasPlayerPerkActivated() && MonsterHunt.GetTodaysPerk() == HuntPerk.PERK_TYPE.IMUNE_TO_CURSES;
		int total = 0;
		foreach (EncounterData encounter in EncounterDataList)
		{
			if (immuneToCurses && encounter.EncounterType == EncounterGenerator.ENCOUNER_TYPE.CURSE)
			{
				continue;
			}
			if (encounter.Encounter_Explored && encounter.EncounterType != EncounterGenerator.ENCOUNER_TYPE.SHRINE && encounter.StatAlternation_Type == statType)
			{
				total += encounter.StatAlternation_Amount;
			}
		}
		return total;
	}
	#endregion

	#region EQUIP
	public int getEquiped_Weapon(PrefabManager.HERO_TYPE hero) { return GetEquiped(hero, PrefabManager.BODY_PART.WEAPON); }
	public int getEquiped_Body(PrefabManager.HERO_TYPE hero) { return GetEquiped(hero, PrefabManager.BODY_PART.BODY); }
	public int getEquiped_Head(PrefabManager.HERO_TYPE hero) { return GetEquiped(hero, PrefabManager.BODY_PART.HEAD); }
	public int getEquiped_Boots(PrefabManager.HERO_TYPE hero) { return GetEquiped(hero, PrefabManager.BODY_PART.BOOTS); }
	public int getEquiped_Ring(PrefabManager.HERO_TYPE hero) { return GetEquiped(hero, PrefabManager.BODY_PART.RING); }
	public int getEquiped_Amulet(PrefabManager.HERO_TYPE hero) { return GetEquiped(hero, PrefabManager.BODY_PART.AMULET); }

	/// <summary>
	/// The EQUIP_ID of the hero's item marked equipped ([1] == 1) in that body part, or NONE.
	/// </summary>
	int GetEquiped(PrefabManager.HERO_TYPE hero, PrefabManager.BODY_PART bodyPart)
	{
		foreach (List<ObscuredInt> item in Pick(hero, PlayerEquip_Warrior, PlayerEquip_Mage, PlayerEquip_Priest).GetItems_List())
		{
			if ((int)item[1] == 1 && new Equip_Config((PrefabManager.EQUIP_ID)(int)item[0]).Body_part == bodyPart)
			{
				return (int)item[0];
			}
		}
		return (int)PrefabManager.EQUIP_ID.NONE;
	}

	/// <summary>
	/// Equips the item and unequips the hero's other items of the same body part.
	/// </summary>
	public void SetEquip(int equipId, PrefabManager.HERO_TYPE hero, bool save)
	{
		PF_ListWithProps equip = Pick(hero, PlayerEquip_Warrior, PlayerEquip_Mage, PlayerEquip_Priest);
		PrefabManager.BODY_PART bodyPart = new Equip_Config((PrefabManager.EQUIP_ID)equipId).Body_part;
		foreach (List<ObscuredInt> item in equip.GetItems_List())
		{
			if (new Equip_Config((PrefabManager.EQUIP_ID)(int)item[0]).Body_part == bodyPart)
			{
				item[1] = (int)item[0] == equipId ? 1 : 0;
			}
		}
		if (save)
		{
			PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip" + HeroKey(hero), equip.Items_string, true);
		}
	}

	/// <summary>
	/// Saves the current hero's equipment and found recipes.
	/// </summary>
	public void SavePlayerEquipToPF()
	{
		PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip" + HeroKey(HeroType), PlayerEquip_CurrentHero.Items_string, true);
		PlayfabManagerCM.instance.SaveDataToPlayfab("Recipes" + HeroKey(HeroType), Recipes_Current.Items_string, true);
	}

	/// <summary>
	/// Configs of the hero's items of that rarity whose recipe is neither found nor already forged.
	/// </summary>
	public List<Equip_Config> GetAvailableRecipesToBeAcquired(PrefabManager.RARITY rarity, PrefabManager.HERO_TYPE hero)
	{
		List<Equip_Config> available = new List<Equip_Config>();
		PF_List recipes = Pick(hero, Recipes_Warrior, Recipes_Mage, Recipes_Priest);
		PF_ListWithProps equip = Pick(hero, PlayerEquip_Warrior, PlayerEquip_Mage, PlayerEquip_Priest);
		foreach (PrefabManager.EQUIP_ID id in Enum.GetValues(typeof(PrefabManager.EQUIP_ID)))
		{
			if (id == PrefabManager.EQUIP_ID.NONE || recipes.GetItems_List().Contains(((int)id).ToString()) || equip.GetPropsForItem((int)id, 0) != null)
			{
				continue;
			}
			Equip_Config config = new Equip_Config(id);
			if (config.Hero_type == hero && config.Rarity == rarity)
			{
				available.Add(config);
			}
		}
		return available;
	}

	public bool IsAnyRecipeAvailable(PrefabManager.RARITY rarity)
	{
		return GetAvailableRecipesToBeAcquired(rarity, HeroType).Count > 0;
	}

	/// <summary>
	/// Adds the recipe to the current hero's found recipes and lights the forge marker until the
	/// forge is visited (Forge.SpawnForgeItem clears it).
	/// </summary>
	public void AddRecipetoPlayer(PrefabManager.EQUIP_ID equipId, bool save)
	{
		if (!Recipes_Current.GetItems_List().Contains(((int)equipId).ToString()))
		{
			Recipes_Current.GetItems_List().Add(((int)equipId).ToString());
		}
		PlayerPrefs.SetInt("Important_Forge", 1);
		PlayerPrefs.Save();
		GUIManagerCM.instance.Important_Forge.SetActive(true);
		if (save)
		{
			SavePlayerEquipToPF();
		}
	}
	#endregion

	#region SPELLS
	/// <summary>
	/// Adds copies to the current hero's spellbook entry [spell, quantity], creating it if needed.
	/// </summary>
	public void AddSpellToPlayer(PrefabManager.SPELL_TYPE spellType, int amount, bool save)
	{
		List<ObscuredInt> entry = SpellBook_Current.GetPropsForItem((int)spellType, 0);
		if (entry != null)
		{
			entry[1] = (int)entry[1] + amount;
		}
		else
		{
			entry = new List<ObscuredInt>();
			entry.Add((int)spellType);
			entry.Add(amount);
			SpellBook_Current.GetItems_List().Add(entry);
		}
		if (save)
		{
			SavePlayerSpellBookToPF();
		}
	}

	/// <summary>
	/// Takes copies out of the spellbook; the entry stays (at 0 the spell is still owned).
	/// </summary>
	public void RemoveSpellFromPlayer(PrefabManager.SPELL_TYPE spellType, int amount)
	{
		List<ObscuredInt> entry = SpellBook_Current.GetPropsForItem((int)spellType, 0);
		entry[1] = (int)entry[1] - amount;
		SavePlayerSpellBookToPF();
	}

	public void SavePlayerSpellBookToPF()
	{
		PlayfabManagerCM.instance.SaveDataToPlayfab("SpellBook" + HeroKey(HeroType), SpellBook_Current.Items_string, false);
	}
	#endregion

	#region REWARDS
	/// <summary>
	/// Grants one reward and queues its effect; the caller shows it with GUIManagerCM.ShowRewardsEffect.
	/// Currencies go to the PlayFab currency, spells are copies of a random spell of that rarity, items
	/// are a recipe of that rarity (gold when none is left), chests go to the treasury.
	/// </summary>
	public void GiveReward(EncounterReward.REWARD_TYPE rewardType, int amount)
	{
		switch (rewardType)
		{
			case EncounterReward.REWARD_TYPE.VC_GOLD:
				BrivaVia.Lantelin.Currency.Gold.AddCurrency(amount);
				break;
			case EncounterReward.REWARD_TYPE.VC_GEMS:
				BrivaVia.Lantelin.Currency.Gems.AddCurrency(amount);
				break;
			case EncounterReward.REWARD_TYPE.VC_COAL:
				BrivaVia.Lantelin.Currency.Coal.AddCurrency(amount);
				break;
			case EncounterReward.REWARD_TYPE.VC_IRON:
				BrivaVia.Lantelin.Currency.Iron.AddCurrency(amount);
				break;
			case EncounterReward.REWARD_TYPE.VC_SILVER:
				BrivaVia.Lantelin.Currency.Silver.AddCurrency(amount);
				break;
			case EncounterReward.REWARD_TYPE.VC_RUBY:
				BrivaVia.Lantelin.Currency.Ruby.AddCurrency(amount);
				break;
			case EncounterReward.REWARD_TYPE.VC_MEAT:
				BrivaVia.Lantelin.Currency.Food.AddCurrency(amount);
				break;
			case EncounterReward.REWARD_TYPE.SPELL_COMMON:
			case EncounterReward.REWARD_TYPE.SPELL_UNCOMMON:
			case EncounterReward.REWARD_TYPE.SPELL_RARE:
			case EncounterReward.REWARD_TYPE.SPELL_EPIC:
			case EncounterReward.REWARD_TYPE.SPELL_LEGENDARY:
			case EncounterReward.REWARD_TYPE.SPELL_MYTHICAL:
				PrefabManager.RARITY spellRarity = (PrefabManager.RARITY)(rewardType - EncounterReward.REWARD_TYPE.SPELL_COMMON);
				// A hero who knows no spell family yet has only the basic attack to draw from
				// (GetRandomSpell's own fallback for COMMON).
				if (SpellManager.instance.GetSpellsInOrder(spellRarity, 1).Count == 0)
				{
					spellRarity = PrefabManager.RARITY.COMMON;
				}
				PrefabManager.SPELL_TYPE spell = SpellManager.instance.GetRandomSpell(spellRarity);
				AddSpellToPlayer(spell, amount, true);
				GUIManagerCM.instance.AddEffect(amount, rewardType, spell);
				return;
			case EncounterReward.REWARD_TYPE.ITEM_COMMON:
			case EncounterReward.REWARD_TYPE.ITEM_UNCOMMON:
			case EncounterReward.REWARD_TYPE.ITEM_RARE:
			case EncounterReward.REWARD_TYPE.ITEM_EPIC:
			case EncounterReward.REWARD_TYPE.ITEM_LEGENDARY:
			case EncounterReward.REWARD_TYPE.ITEM_MYTHICAL:
				for (int i = 0; i < amount; i++)
				{
					List<Equip_Config> recipes = GetAvailableRecipesToBeAcquired((PrefabManager.RARITY)(rewardType - EncounterReward.REWARD_TYPE.ITEM_COMMON), HeroType);
					if (recipes.Count == 0)
					{
						// Gold instead, as UtilsManager.GetRewardByPower swaps a recipe when none is left
						// (its 300 is the swapped reward's probability; the amount here is a guess).
						GiveReward(EncounterReward.REWARD_TYPE.VC_GOLD, 300);
						continue;
					}
					Equip_Config recipe = recipes[UnityEngine.Random.Range(0, recipes.Count)];
					AddRecipetoPlayer(recipe.Equip_ID, true);
					GUIManagerCM.instance.AddEffect(1, rewardType, PrefabManager.SPELL_TYPE.NONE, recipe.Equip_ID);
				}
				return;
			case EncounterReward.REWARD_TYPE.CHEST_WOODEN:
			case EncounterReward.REWARD_TYPE.CHEST_IRON:
			case EncounterReward.REWARD_TYPE.CHEST_SILVER:
			case EncounterReward.REWARD_TYPE.CHEST_GOLD:
			case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL:
				for (int i = 0; i < amount; i++)
				{
					GUIManagerCM.instance.TreasureRewardsWindow.AddRewardChest(rewardType);
				}
				break;
			default:
				Debug.LogWarning("GiveReward: nothing to give for " + rewardType);
				return;
		}
		GUIManagerCM.instance.AddEffect(amount, rewardType);
	}

	public void AddToPosponedRewards(EncounterReward.REWARD_TYPE rewardType, int amount)
	{
		posponedRewards.Add(new KeyValuePair<EncounterReward.REWARD_TYPE, int>(rewardType, amount));
	}

	/// <summary>
	/// Grants the queued rewards in one go and shows their effects.
	/// </summary>
	public void GivePosponedRewards()
	{
		List<KeyValuePair<EncounterReward.REWARD_TYPE, int>> rewards = posponedRewards;
		posponedRewards = new List<KeyValuePair<EncounterReward.REWARD_TYPE, int>>();
		foreach (KeyValuePair<EncounterReward.REWARD_TYPE, int> reward in rewards)
		{
			GiveReward(reward.Key, reward.Value);
		}
		GUIManagerCM.instance.ShowRewardsEffect();
	}
	#endregion
}
