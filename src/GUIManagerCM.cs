/*
 * Drives the menu and in-game interface through a single scene-wide instance that other code
 * reaches via the static instance property. It fills the tooltip text tables in Start, then builds
 * tooltips on request and appends blessing, curse and perk lines for hero stats. Reward popups are
 * queued with AddEffect and shown one entry per ShowRewardsEffect call, by writing PlayMaker
 * variables on Effects_Flow and then sending it an event. Some screens (single-player map, forge,
 * shop, bazaar) are created from PrefabManager prefabs on first use and reused afterwards.
 * Multiplayer disconnects reset party, ready-check and combat state shared with
 * MultiplayerManager, CombatManager and PlayerManagerCM.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using HutongGames.PlayMaker;
using UnityEngine.SceneManagement;
using PlayFab;
using PlayFab.ClientModels;
using BrivaVia;
using System;

public class GUIManagerCM : MonoBehaviour
{
    /// <summary>
    /// Every object in this list is shown or hidden together by ShowFBLinkButtons.
    /// </summary>
    public List<GameObject> LinkFB_Buttons;

    public GameObject Login_UpdateNeeded_GO;
    public GameObject Login_Banned_GO;
    public Button DungeonCoop_Button;
    public GameObject DungeonCoopOfflineLabel_GO;
    public GameObject MoreHeroesNeeded_GO;
    public MultiplayerScreen MultiplayerWindow;
    public CharacterChangeScreen CharacterChangeWindow;
    public PlayerProfile ProfileWindow;
    public ChestInfo ChestInfoWindow;
    public SignUpReward TodayDailyReward;
    public LuckyPick LuckyPickWindow;
    public TreasureRewards TreasureRewardsWindow;
    public DungeonWheel DungeonWheelWindow;

    public MonsterHunt MonsterHuntWindow;

    public UnityInApps Inaps;

    public ShopItemInfoPanel ShopInfoPanel;
    public Forge ForgeWindow;
    public GameObject SaleBanner_GO;

    public PromptPanel PromptWindow;
    public PlayMakerFSM Effects_Flow;
    public PlayMakerFSM NewDayEffects_FSM;
    public PlayMakerFSM VictoryEffect_FSM;
    public PlayMakerFSM Messages_FSM;
    public GameObject UI_Screens;

    public SpellDescriptionScreen SpellDescription;
    public GameObject MM_Doll_GO;

    /// <summary>
    /// Backing field for SinglePlayerMapWindow; it stays null until the property is first read.
    /// </summary>
    private SingleplayerManager singlePlayerManager;

    /// <summary>
    /// Creates the single-player screen from its prefab under UI_Screens on first access and
    /// returns the same component after that. Unity's overloaded null check also treats a destroyed
    /// object as null, so a destroyed screen is rebuilt on the next read.
    /// </summary>
    public SingleplayerManager SinglePlayerMapWindow
    {
        get
        {
            if (singlePlayerManager == null)
            {
                Debug.Log("Taksi me poprve vyzdal tento magor");
                singlePlayerManager = PrefabManager.instance.CreateGameObject(PrefabManager.instance.Screen_Singleplayer_Prefab, UI_Screens.transform).GetComponent<SingleplayerManager>();
            }
            return singlePlayerManager;
        }
    }

    /// <summary>
    /// Backing field for BazaarPanel, filled on first access.
    /// </summary>
    private BazaarWindow bazaarPanel;

    public GameObject Login_Screen;
    public GameObject Save_Screen;
    public GameObject Battle_Screen;
    public GameObject MainMenu_Screen;
    public GameObject Map_Screen;
    public GameObject InventoryScreen;

    public GameObject CanvasFront_GO;
    public GameObject PartyPanel_JoinDungeonButtons_GO;
    public GameObject PartyPanel_WaitingForParty_GO;
    public GameObject PartyPanelStatuses_GO;
    public GameObject ReadyCheck_Panel;
    public GameObject ReadyCheckPlayerStatuses_Group;

    public Image RewardImage;
    public Image Reward_Rarity_Image;

    /// <summary>
    /// Cached singleton; filled on demand by the instance getter.
    /// </summary>
    private static GUIManagerCM _instance;

    /// <summary>
    /// Looks up the scene's GUIManagerCM with FindObjectOfType the first time it is needed, or
    /// again after the cached one is destroyed. It returns null if no such component exists in the
    /// scene.
    /// </summary>
    public static GUIManagerCM instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<GUIManagerCM>();

            }
            return _instance;
        }
    }

    public Text PlayerName_MM_Text;
    public Text PlayerClass_MM_Text;

    public GameObject RateMeWindow;

    public GameObject Important_Armory;
    public GameObject Important_Forge;
    public GameObject Important_Spellbook;
    public GameObject Important_TreasureChests;
    public GameObject Important_Goodies;
    public GameObject News_GO;

    public Text News_Body_Text;
    public Text News_Header_Text;

    public LoyaltyCard LoyaltyCard_Month;
    public LoyaltyCard LoyaltyCard_Season;
    public LoyaltyCard LoyaltyCard_Annual;
    public SocialPanel SocialWindow;

    /// <summary>
    /// Keys into Tooltips_Header and Tooltips_Body. After Start runs, every member here has one
    /// entry in each dictionary, so ShowTooltip only rejects a key when it is called before Start.
    /// </summary>
    public enum TOOLTIP_KEY
    {
        INVENTORY_HEALTH,
        INVENTORY_MANA,
        INVENTORY_POWER,
        INVENTORY_DEFENSE,
        INVENTORY_SPELLPOWER,
        INVENTORY_SPEED,
        INVENTORY_LUCK,
        INVENTORY_HANDSIZE,
        MM_GOLD_VC,
        MM_GEMS_VC,

        ENEMY_SKELETON_V1,
        ENEMY_OGRE_V1,

        REWARD_GEMS,
        REWARD_GOLD,
        REWARD_SILVER,
        REWARD_COAL,
        REWARD_IRON,
        REWARD_RUBY,

        WOODEN_CHEST,
        IRON_CHEST,
        SILVER_CHEST,
        GOLDEN_CHEST,
        MYTHIRL_CHEST,

        SPELL,

        MAP_TREASURE,
        MAP_SHRINE,
        MAP_CURSE,

        ENEMY_OGRE_CODE,
        SKELETON_MAGE_CODE,

        MAP_FOG,
        BOSS_NORMAL_1
    }

    /// <summary>
    /// Tooltip titles and bodies keyed by TOOLTIP_KEY, filled once in Start. Dictionary.Add throws
    /// on a duplicate key, so running Start a second time on the same object raises an
    /// ArgumentException.
    /// </summary>
    Dictionary<TOOLTIP_KEY, string> Tooltips_Header = new Dictionary<TOOLTIP_KEY, string>();
    Dictionary<TOOLTIP_KEY, string> Tooltips_Body = new Dictionary<TOOLTIP_KEY, string>();

    /// <summary>
    /// Pending reward popups in FIFO order. AddEffect appends to the end, and MoveInEffectQueue
    /// shows and removes index 0.
    /// </summary>
    private List<ShowEffectClass> EffectQueue = new List<ShowEffectClass>();

    // Use this for initialization
    public void Start()
    {
        #region Tooltips

        // Headers and bodies are added in pairs, so the two dictionaries always hold the same key
        // set. Bodies use \n for manual line breaks inside the tooltip.
        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_HEALTH, "Health");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_HEALTH, "Amount of damage your\nhero can soak up before dying");

        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_MANA, "Mana");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_MANA, "Maximum amount of mana.\nMana is used to cast spells");

        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_DEFENSE, "Defense");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_DEFENSE, "Reduces damage taken from enemies. For each\npoint of defense, the damage taken is reduced by 1.");

        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_HANDSIZE, "Hand Size");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_HANDSIZE, "Maximum amount of spells hero can hold");

        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_LUCK, "Luck");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_LUCK, "Chance to trigger critical effect\nof your spells.");

        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_SPEED, "Speed");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_SPEED, "Reduces spell draw cooldown\nand mana regeneration.");

        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_POWER, "Hero Power");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_POWER, "The higher value the more awesome your hero is\nBetter equipment gives more Hero Power.");

        Tooltips_Header.Add(TOOLTIP_KEY.INVENTORY_SPELLPOWER, "Spellpower");
        Tooltips_Body.Add(TOOLTIP_KEY.INVENTORY_SPELLPOWER, "Increases damage of all your spells. Each spell benefit\nfrom this stat differently. Usualy each point of\nSpellpower increase the effectivnes of spell by 1.");

        Tooltips_Header.Add(TOOLTIP_KEY.MM_GOLD_VC, "Gold");
        Tooltips_Body.Add(TOOLTIP_KEY.MM_GOLD_VC, "Does this actually need a tooltip?\nWhat is GOLD good for? EVERYTHING!");

        Tooltips_Header.Add(TOOLTIP_KEY.MM_GEMS_VC, "Gems");
        Tooltips_Body.Add(TOOLTIP_KEY.MM_GEMS_VC, "What game would it be without Gems?\nEverybody loves gems!\nEspecially blue ones!");

        // These entries have an empty header. The key still exists, so ShowTooltip passes the
        // containment check and shows the body under a blank title.
        Tooltips_Header.Add(TOOLTIP_KEY.ENEMY_SKELETON_V1, "");
        Tooltips_Body.Add(TOOLTIP_KEY.ENEMY_SKELETON_V1, "You will Die!\nHopefully...");

        Tooltips_Header.Add(TOOLTIP_KEY.ENEMY_OGRE_V1, "");
        Tooltips_Body.Add(TOOLTIP_KEY.ENEMY_OGRE_V1, "This not good,\nMe dead soon");

        Tooltips_Header.Add(TOOLTIP_KEY.ENEMY_OGRE_CODE, "OgreStillRocks");
        Tooltips_Body.Add(TOOLTIP_KEY.ENEMY_OGRE_CODE, "Secret redeem code!,\nDo not kill me!");

        Tooltips_Header.Add(TOOLTIP_KEY.SKELETON_MAGE_CODE, "What has an eye but can not see?");
        Tooltips_Body.Add(TOOLTIP_KEY.SKELETON_MAGE_CODE, "Can you find the answer, mortal?");

        Tooltips_Header.Add(TOOLTIP_KEY.BOSS_NORMAL_1, "Muhaha");
        Tooltips_Body.Add(TOOLTIP_KEY.BOSS_NORMAL_1, "I'll eat you for breakfast!");

        Tooltips_Header.Add(TOOLTIP_KEY.REWARD_GEMS, "Gems");
        Tooltips_Body.Add(TOOLTIP_KEY.REWARD_GEMS, "Ultimate currency\nYou can buy anything for them!");

        Tooltips_Header.Add(TOOLTIP_KEY.REWARD_GOLD, "Gold");
        Tooltips_Body.Add(TOOLTIP_KEY.REWARD_GOLD, "Useful for upgrading your\ngear or spells!");

        Tooltips_Header.Add(TOOLTIP_KEY.REWARD_COAL, "Coal");
        Tooltips_Body.Add(TOOLTIP_KEY.REWARD_COAL, "Useful for crafting and\nupgrading your gear!");

        Tooltips_Header.Add(TOOLTIP_KEY.REWARD_IRON, "Iron");
        Tooltips_Body.Add(TOOLTIP_KEY.REWARD_IRON, "Useful for crafting and\nupgrading your gear!");

        Tooltips_Header.Add(TOOLTIP_KEY.REWARD_SILVER, "Silver");
        Tooltips_Body.Add(TOOLTIP_KEY.REWARD_SILVER, "Useful for crafting and\nupgrading your gear!");

        Tooltips_Header.Add(TOOLTIP_KEY.REWARD_RUBY, "Ruby");
        Tooltips_Body.Add(TOOLTIP_KEY.REWARD_RUBY, "Useful for crafting and\nupgrading your gear!");

        Tooltips_Header.Add(TOOLTIP_KEY.WOODEN_CHEST, "Wooden Chest");
        Tooltips_Body.Add(TOOLTIP_KEY.WOODEN_CHEST, "May contain common loot");

        Tooltips_Header.Add(TOOLTIP_KEY.IRON_CHEST, "Iron Chest");
        Tooltips_Body.Add(TOOLTIP_KEY.IRON_CHEST, "May contain uncommon loot");

        Tooltips_Header.Add(TOOLTIP_KEY.SILVER_CHEST, "Silver Chest");
        Tooltips_Body.Add(TOOLTIP_KEY.SILVER_CHEST, "May contain rare loot");

        Tooltips_Header.Add(TOOLTIP_KEY.GOLDEN_CHEST, "Golden Chest");
        Tooltips_Body.Add(TOOLTIP_KEY.GOLDEN_CHEST, "May contain epic loot");

        Tooltips_Header.Add(TOOLTIP_KEY.MYTHIRL_CHEST, "Mythril Chest");
        Tooltips_Body.Add(TOOLTIP_KEY.MYTHIRL_CHEST, "May contain legendary loot");

        Tooltips_Header.Add(TOOLTIP_KEY.SPELL, "Spell scroll");
        Tooltips_Body.Add(TOOLTIP_KEY.SPELL, "Teaches you how to cast more spells\nfor one of your known spells");

        Tooltips_Header.Add(TOOLTIP_KEY.MAP_TREASURE, "Guarded treasure");
        Tooltips_Body.Add(TOOLTIP_KEY.MAP_TREASURE, "Defeat enemies to get\nbonus treasure reward!");

        Tooltips_Header.Add(TOOLTIP_KEY.MAP_CURSE, "You are cursed!");
        Tooltips_Body.Add(TOOLTIP_KEY.MAP_CURSE, "Defeat enemies to\ndispell the curse");

        Tooltips_Header.Add(TOOLTIP_KEY.MAP_SHRINE, "You'll be blessed!");
        Tooltips_Body.Add(TOOLTIP_KEY.MAP_SHRINE, "Defeat enemies to be blessed\nand gain bonus stats!");

        Tooltips_Header.Add(TOOLTIP_KEY.MAP_FOG, "Fog!");
        Tooltips_Body.Add(TOOLTIP_KEY.MAP_FOG, "Complete prospector's quest to\ngain access to the rest of the cavern!");
        #endregion
    }

    // Update is called once per frame
    public void Update()
    {

    }

    /// <summary>
    /// Only turns the "important" markers on and never switches them off, so a marker that is
    /// already active stays active. Forge and Armory markers need a stored PlayerPrefs int equal to
    /// exactly 1; a missing key or any other value leaves them as they are.
    /// </summary>
    public void SetupImportant()
    {
        if (PlayerPrefs.HasKey("Important_Forge") && PlayerPrefs.GetInt("Important_Forge") == 1)
        {
            this.Important_Forge.SetActive(true);
        }

        if (PlayerPrefs.HasKey("Important_Armory") && PlayerPrefs.GetInt("Important_Armory") == 1)
        {
            this.Important_Armory.SetActive(true);
        }

        // The Goodies marker shows if either the lucky pick is unclaimed or today's daily reward
        // is unclaimed; it needs only one of the two.
        if (PlayerManagerCM.instance.LuckyPick_Claimed == PlayerManagerCM.ToggleValue.NO || !BrivaVia.Lantelin.SignUp.DailyRewardPath.CurrentRewardClaimed)
        {
            this.Important_Goodies.SetActive(true);
        }
    }

    /// <summary>
    /// Switches the party panel between its two states. When isLooking is true, the join buttons
    /// hide and the waiting indicator and status list show; when it is false, the reverse happens.
    /// </summary>
    public void LookingForParty(bool isLooking)
    {
        Debug.Log("nastavuju visibility: " + isLooking);

        PartyPanel_JoinDungeonButtons_GO.SetActive(!isLooking);
        PartyPanel_WaitingForParty_GO.SetActive(isLooking);
        PartyPanelStatuses_GO.SetActive(isLooking);
    }

    /// <summary>
    /// Brings the interface and the shared multiplayer and combat state back to idle after a
    /// disconnect. It clears the ready counters, hero status list, hero card lists and the status
    /// objects in the ready-check group, then plays the death audio.
    /// </summary>
    public void PlayerDisconnected()
    {
        Debug.Log("Player Disconnected...");

        LookingForParty(false);
        ReadyCheck_Panel.SetActive(false);
        Save_Screen.SetActive(false);

        MultiplayerManager.instance.IsLookingForDungeon = false;
        PartyPanelStatuses_GO.SetActive(false);
        CombatManager.instance.NumberOfReadyPlayers_Ready = 0;
        CombatManager.instance.NumberOfReadyPlayers_Joined = 0;
        CombatManager.instance.ListOfAllHeroStatuses.Clear();
        PrefabManager.instance.DestroyAllChildren(GUIManagerCM.instance.ReadyCheckPlayerStatuses_Group.transform);
        CombatManager.instance.HeroCards_TeamTop_Script.Clear();
        CombatManager.instance.HeroCards_TeamBottom_Script.Clear();

        AudioManager.instance.SetDeath();

        Debug.Log("IsPlayingMultiplayerGame: " +  PlayerManagerCM.instance.IsPlayingMultiplayerGame);

        // The dungeon-over effect is shown only if a multiplayer game was running. This check has
        // to come before IsPlayingMultiplayerGame is cleared at the end of the method, or the
        // effect would never play.
        if (PlayerManagerCM.instance.IsPlayingMultiplayerGame)
        {
            instance.ShowDungeonOverEffect();
        }

       CombatManager.instance.ClearSpellsAndManaPanel();

        PlayerManagerCM.instance.IsPlayingMultiplayerGame = false;
        MultiplayerManager.instance.MultiplayerGameInProgress = false;
    }

    public void test()
    {
        // new DateTime(0) is tick zero, the same as DateTime.MinValue.
        BrivaVia.Lantelin.NextTimeChecker.GameDayClock.nextGameDay = new System.DateTime(0);
    }

    public void ShakeCamera()
    {
    }

    public void testButtonClicked()
    {
        // Unity's integer Random.Range excludes the maximum, so this picks one of the five values
        // 22 to 26, casts it to REWARD_TYPE and adds it as a chest.
        TreasureRewardsWindow.AddRewardChest((EncounterReward.REWARD_TYPE)UnityEngine.Random.Range(22, 27));
    }

    public void initTestButtonClicked()
    {
        TreasureRewardsWindow.InitTreasureChests();
    }

    /// <summary>
    /// Waits ten seconds and then forces the rate-me prompt through the coroutine below, so it does
    /// not go through the power and dice checks.
    /// </summary>
    public void ShowRateMeAfterItemForged()
    {
         StartCoroutine(ShowRateMeAfterForgedItem());
    }

    private IEnumerator ShowRateMeAfterForgedItem()
    {
        yield return new WaitForSeconds(10);
        TryToShowRateMe(true);
    }

    /// <summary>
    /// When forceShow is true, RateMe.TryShowRateMe is called directly. Otherwise it is called only
    /// when total equipment power is at least 30 and PrefabManager.RollDice(0.05f) passes. For
    /// example, at a power of 29 it is never called, however the dice land.
    /// </summary>
    public void TryToShowRateMe(bool forceShow)
    {
        if (forceShow)
        {
            BrivaVia.Lantelin.RateMe.TryShowRateMe();
        }
        else
        {
            if (EquipManager.instance.EquipmentStats.TotalPower >= 30 && PrefabManager.instance.RollDice(0.05f))
            {
                BrivaVia.Lantelin.RateMe.TryShowRateMe();
            }
        }
    }

    /// <summary>
    /// Enum arguments are stored as ints. Spell and recipe default to NONE, for plain currency or
    /// chest rewards. Nothing is shown until ShowRewardsEffect runs.
    /// </summary>
    public void AddEffect(int amount, EncounterReward.REWARD_TYPE rewardType, PrefabManager.SPELL_TYPE spellType = PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID recipeType = PrefabManager.EQUIP_ID.NONE)
    {
        EffectQueue.Add(new ShowEffectClass(amount, rewardType, (int)spellType, (int)recipeType));
    }

    /// <summary>
    /// Copies the head queue entry into Effects_Flow's variables, sends "ShowRewards" and removes
    /// that entry. Each call therefore shows at most one entry, and an empty queue does nothing.
    /// Each reward section sets its amount text and switches its "_Active" flag on only when its
    /// field is non-zero. This method never sets any flag back to false.
    /// </summary>
    private void MoveInEffectQueue()
    {
        if (EffectQueue.Count > 0)
        {            
            // A Spell_Type of -1 means the entry has no spell reward, so the spell block is
            // skipped.
            if (EffectQueue[0].Spell_Type != -1)
            {
                Effects_Flow.FsmVariables.FindFsmBool("Spell_Reward_Active").Value = true;                

                Effects_Flow.FsmVariables.FindFsmString("Spell_Reward_ShardAmount").Value = EffectQueue[0].Spell_ShardsAmount.ToString(PrefabManager.instance.myStringFormat);

                Effects_Flow.FsmVariables.FindFsmInt("Spell_Reward_SPELL_TYPE").Value = EffectQueue[0].Spell_Type;
            }

            // In the same way, a Recipe_Type of -1 skips the recipe block.
            if (EffectQueue[0].Recipe_Type != -1)
            {
                Effects_Flow.FsmVariables.FindFsmBool("Recipe_Reward_Active").Value = true;

                Effects_Flow.FsmVariables.FindFsmInt("Recipe_EQUIP_TYPE").Value = EffectQueue[0].Recipe_Type;
                Effects_Flow.FsmVariables.FindFsmString("RecipeName").Value = EffectQueue[0].Recipe_Name;
            }

            // Gold and experience share one popup section, so a non-zero value in either one fills
            // both amount strings. For example, Gold 0 and Exp 50 show "0" gold next to the
            // experience.
            if (EffectQueue[0].Gold != 0 ||  EffectQueue[0].Exp != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("GoldAmount").Value = EffectQueue[0].Gold.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmString("ExpAmount").Value = EffectQueue[0].Exp.ToString(PrefabManager.instance.myStringFormat);

                Effects_Flow.FsmVariables.FindFsmBool("Gold_Exp_Reward_Active").Value = true;
            }

            if (EffectQueue[0].Gems != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("GemsAmount").Value = EffectQueue[0].Gems.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmBool("Gems_Reward_Active").Value = true;
            }

            if (EffectQueue[0].Meat != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("MeatAmount").Value = EffectQueue[0].Meat.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmBool("Meat_Reward_Active").Value = true;
            }

            if (EffectQueue[0].Iron != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("IronAmount").Value = EffectQueue[0].Iron.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmBool("Iron_Reward_Active").Value = true;
            }

            if (EffectQueue[0].Coal != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("CoalAmount").Value = EffectQueue[0].Coal.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmBool("Coal_Reward_Active").Value = true;
            }

            if (EffectQueue[0].Silver != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("SilverAmount").Value = EffectQueue[0].Silver.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmBool("Silver_Reward_Active").Value = true;
            }

            if (EffectQueue[0].Ruby != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("RubyAmount").Value = EffectQueue[0].Ruby.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmBool("Ruby_Reward_Active").Value = true;
            }

            if (EffectQueue[0].Valor != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("ValorAmount").Value = EffectQueue[0].Valor.ToString(PrefabManager.instance.myStringFormat);
                Effects_Flow.FsmVariables.FindFsmBool("Valor_Reward_Active").Value = true;
            }
                            
            #region CHESTS
            // Chest sections set fixed chest names instead of numbers. Any non-zero count shows
            // the same label, whatever its size.
            if (EffectQueue[0].WoodenChest != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("WoodenChestAmount").Value = "Wooden Chest";
                Effects_Flow.FsmVariables.FindFsmBool("WoodenChest_Reward_Active").Value = true;
            }
            if (EffectQueue[0].IronChest != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("IronChestAmount").Value = "Iron Chest";
                Effects_Flow.FsmVariables.FindFsmBool("IronChest_Reward_Active").Value = true;
            }
            if (EffectQueue[0].SilverChest != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("SilverChestAmount").Value = "Silver Chest";
                Effects_Flow.FsmVariables.FindFsmBool("SilverChest_Reward_Active").Value = true;
            }
            if (EffectQueue[0].GoldenChest != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("GoldenChestAmount").Value = "Golden Chest";
                Effects_Flow.FsmVariables.FindFsmBool("GoldenChest_Reward_Active").Value = true;
            }
            if (EffectQueue[0].MythrilChest != 0)
            {
                Effects_Flow.FsmVariables.FindFsmString("MythrilChestAmount").Value = "Mythril Chest";
                Effects_Flow.FsmVariables.FindFsmBool("MythrilChest_Reward_Active").Value = true;
            }

            #endregion

            if (EffectQueue.Count > 0)
            {
               Effects_Flow.SendEvent("ShowRewards");
               EffectQueue.RemoveAt(0);
            }
            
        }
    }

    /// <summary>
    /// Plays the reward sound and shows the next queued reward. A caller has to call this once per
    /// queued entry to empty the queue.
    /// </summary>
    public void ShowRewardsEffect()
    {
        AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.ITEM_REWARDED);
        
        MoveInEffectQueue();
    }

    public void ShowNewDayEffect()
    {
        NewDayEffects_FSM.SendEvent("NewDayAward");
    }

    /// <summary>
    /// Takes the spell type as an int and casts it back to SPELL_TYPE. It sets the popup icon, and
    /// tints the rarity frame from that spell's rarity.
    /// </summary>
    public void SetSpellIconInReward(int SpellType)
    {
        RewardImage.sprite = PrefabManager.instance.GetSpellSprite((PrefabManager.SPELL_TYPE)SpellType);
        Reward_Rarity_Image.color = PrefabManager.instance.GetColorByRarity( SpellManager.instance.GetSpellRarity((PrefabManager.SPELL_TYPE)SpellType), false);
    }

    /// <summary>
    /// Looks up the recipe icon for the equip id and builds an Equip_Config only to read its rarity
    /// for the frame colour.
    /// </summary>
    public void SetRecipeIconInReward(int EquipType)
    {      
        RewardImage.sprite = EquipManager.instance.EquipButtonSprites[(PrefabManager.EQUIP_ID)EquipType];
        Equip_Config recipeConfig = new Equip_Config((PrefabManager.EQUIP_ID)EquipType);
        Reward_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(recipeConfig.Rarity, false);
    }

    public void ShowVictoryEffect(bool isVictorious)
    {
          if (isVictorious)
          {
              VictoryEffect_FSM.SendEvent("Victory");
          }
          else
          {
              VictoryEffect_FSM.SendEvent("Defeat");
          }

    }

    public void ShowDungeonOverEffect()
    {
        VictoryEffect_FSM.SendEvent("DungeonOver");
    }

    /// <summary>
    /// Lowers other audio with SetLow before the message appears. MessageHid_FSMCallback brings it
    /// back afterwards.
    /// </summary>
    public void ShowGameMessage(bool isLargeMessage, string message)
    {
        AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.MESSAGE);
        AudioManager.instance.SetLow();


        // Large and small messages use separate FSM text variables and events. Only the variable
        // that matches the event is written, so the other one keeps its earlier text.
        if (isLargeMessage)
        {
            Messages_FSM.FsmVariables.FindFsmString("LargeMessageText").Value = message;               
            Messages_FSM.SendEvent("ShowLargeMessage");
        }
        else
        {
            Messages_FSM.FsmVariables.FindFsmString("SmallMessageText").Value = message;
            Messages_FSM.SendEvent("ShowSmallMessage");
        }
    }

    /// <summary>
    /// Undoes ShowGameMessage's SetLow by calling SetNormal with 0.5f.
    /// </summary>
    public void MessageHid_FSMCallback()
    {
        AudioManager.instance.SetNormal(0.5f);
    }

    public void ShowConnectionLostMessage()
    {       
          StartCoroutine(ShowConnectionLostMessageWithDelay());
    }

    /// <summary>
    /// Shows the large "Connection Lost!" message, waits two seconds and then loads the named
    /// scene. WaitForSeconds uses scaled time, so if Time.timeScale is 0 the scene change does not
    /// happen.
    /// </summary>
    public IEnumerator ShowConnectionLostMessageWithDelay()
    {
        ShowGameMessage(true,  "Connection Lost!");
        yield return new WaitForSeconds(2f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Main 11_Test");
    }

    /// <summary>
    /// Builds a tooltip from the static tables. A key missing from either dictionary logs a warning
    /// and creates nothing. The body goes through AddStatAlternationTooltip, so stat tooltips
    /// include the current blessing, curse and perk lines.
    /// </summary>
    public void ShowTooltip(TOOLTIP_KEY key, GameObject pivot, float padding_X, float padding_Y, bool IsLeftOriented, bool IsAutoClosingPopup)
    {
        if (!Tooltips_Header.ContainsKey(key) || !Tooltips_Body.ContainsKey(key))
        {
            Debug.LogWarning("TENHLE TOOLTIP NEEXISTUJE!");
            return;
        }

        GameObject go = GameObject.Instantiate(PrefabManager.instance.TooltipPrefab) as GameObject;
        Tooltip tip = go.GetComponent<Tooltip>();

        tip.Setup(Tooltips_Header[key], AddStatAlternationTooltip(key), pivot, padding_X , padding_Y, IsLeftOriented, IsAutoClosingPopup);
    }

    /// <summary>
    /// Only the seven inventory stat keys are altered (health, spellpower, defense, mana, speed,
    /// luck and hand size); hero power and every other key return the stored body unchanged. Each
    /// stat gets the blessing or curse suffix first and the perk suffix after it. Luck maps to
    /// CRIT_CHANCE and hand size to HAND_SIZE.
    /// </summary>
    string AddStatAlternationTooltip(TOOLTIP_KEY key)
    {
        string originalTooltip = Tooltips_Body[key];

        #region Blessings

        if (key == TOOLTIP_KEY.INVENTORY_HEALTH)
        {
            originalTooltip = AlterTooltip(PrefabManager.STAT_TYPE.HEALTH, originalTooltip);
			originalTooltip = MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE.HEALTH, originalTooltip);
        }

        if (key == TOOLTIP_KEY.INVENTORY_SPELLPOWER)
		{
			originalTooltip = AlterTooltip(PrefabManager.STAT_TYPE.SPELL_POWER, originalTooltip);
			originalTooltip = MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE.SPELL_POWER, originalTooltip);
        }

        if (key == TOOLTIP_KEY.INVENTORY_DEFENSE)
		{
			originalTooltip = AlterTooltip(PrefabManager.STAT_TYPE.DEFENSE, originalTooltip);
			originalTooltip = MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE.DEFENSE, originalTooltip);
        }

        if (key == TOOLTIP_KEY.INVENTORY_MANA)
        {
            originalTooltip = AlterTooltip(PrefabManager.STAT_TYPE.MANA, originalTooltip);
            originalTooltip = MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE.MANA, originalTooltip);
        }

        if (key == TOOLTIP_KEY.INVENTORY_SPEED)
        {
            originalTooltip = AlterTooltip(PrefabManager.STAT_TYPE.SPEED, originalTooltip);
            originalTooltip = MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE.SPEED, originalTooltip);
        }

        if (key == TOOLTIP_KEY.INVENTORY_LUCK)
        {
            originalTooltip = AlterTooltip(PrefabManager.STAT_TYPE.CRIT_CHANCE, originalTooltip);
            originalTooltip = MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE.CRIT_CHANCE, originalTooltip);
        }

        if (key == TOOLTIP_KEY.INVENTORY_HANDSIZE)
        {
            originalTooltip = AlterTooltip(PrefabManager.STAT_TYPE.HAND_SIZE, originalTooltip);
            originalTooltip = MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE.HAND_SIZE, originalTooltip);
        }
        #endregion


        return originalTooltip;
    }


    /// <summary>
    /// Adds a Unity rich-text suffix when PlayerManagerCM reports a non-zero change for the stat.
    /// Example: a change of -2 adds a pink "Cursed" line, a pink "-2" line and an italic hint about
    /// removing the curse. A change of 3 adds a green "Blessed" line and "3", with no hint. A
    /// change of 0 leaves the text as it was.
    /// </summary>
    string AlterTooltip(PrefabManager.STAT_TYPE statType, string originalTooltip)
    {
        string blessingColor = "white";
        float stat_alternation = 0f;

        // Both branches make the same call, so every stat type is read the same way.
        if (statType == PrefabManager.STAT_TYPE.CRIT_CHANCE || statType == PrefabManager.STAT_TYPE.SPEED)
        {
            stat_alternation = PlayerManagerCM.instance.GetStatAlternation(statType);
        }
        else
        {
            stat_alternation = PlayerManagerCM.instance.GetStatAlternation(statType);
        }
                  
        if (stat_alternation != 0f)
        {
            blessingColor = stat_alternation < 0 ? "#f257c4" : "#6acf3c";

            originalTooltip += (stat_alternation < 0) ? "\n<color=\"" + blessingColor + "\">\nCursed</color>" : "\n<color=\"" + blessingColor + "\">\nBlessed</color>";
            // The number shown comes from a second GetStatAlternation call, and the float is
            // printed with its default ToString, so 0.5 shows as "0.5".
            originalTooltip += "\n<color=\"" + blessingColor + "\">" + PlayerManagerCM.instance.GetStatAlternation(statType) + "</color>";

            if (stat_alternation < 0)
            {
                originalTooltip += "\n<i>(Defeat cursed levels to remove the curse!)</i>";
            }
        }
        return originalTooltip;
    }

	/// <summary>
	/// Same pattern as AlterTooltip, but it uses the integer perk change from MonsterHunt. Positive
	/// and negative values both get the label "Perk" and differ only in colour, pink for negative
	/// and green for positive. A value of 0 adds nothing.
	/// </summary>
	string MonsterHuntAlterTooltip(PrefabManager.STAT_TYPE statType, string originalTooltip)
    {
        string perkColor = "white";
		int stat_alternation = MonsterHunt.GetPerkStatAlternation(statType);

		if (stat_alternation != 0)
        {
            perkColor = stat_alternation < 0 ? "#f257c4" : "#6acf3c";

			originalTooltip += (stat_alternation < 0) ? "\n<color=\"" + perkColor + "\">\nPerk</color>" : "\n<color=\"" + perkColor + "\">\nPerk</color>";
			originalTooltip += "\n<color=\"" + perkColor + "\">" + MonsterHunt.GetPerkStatAlternation(statType) + "</color>";
        }
        return originalTooltip;
    }

    /// <summary>
    /// Overload for free-form text. It skips the tooltip tables and the stat suffixes and passes
    /// the header and body straight to Tooltip.Setup.
    /// </summary>
    public void ShowTooltip(string header, string body, GameObject pivot, float padding_X , float padding_Y, bool IsLeftOriented, bool IsAutoClosingPopup)
    {
        GameObject go = GameObject.Instantiate(PrefabManager.instance.TooltipPrefab) as GameObject;
        Tooltip tip = go.GetComponent<Tooltip>();

        tip.Setup(header, body, pivot, padding_X , padding_Y, IsLeftOriented, IsAutoClosingPopup);
    }


    /// <summary>
    /// News is shown only once TutorialProgress is at least 18. At 17 or below the call is ignored
    /// and the text fields keep whatever they held before. When the news panel shows, the main-menu
    /// doll is hidden.
    /// </summary>
    public void ShowNews(TitleNewsItem news)
    {
        if (PlayerManagerCM.instance.TutorialProgress >= 18)
        {
            News_Body_Text.text = news.Body;
            News_Header_Text.text = news.Title;

            News_GO.SetActive(true);
            MM_Doll_GO.SetActive(false);
        }
    }

    public void ShowFBLinkButtons(bool show)
    {
        foreach(GameObject go in LinkFB_Buttons)
        {
            go.SetActive(show);
        }
    }

    /// <summary>
    /// SetParent keeps world position by default. The scale and local position are therefore reset
    /// afterwards, so the panel sits at the parent's origin at unit scale whatever the parent's
    /// transform is.
    /// </summary>
    public void SpawnInspectWindow(Transform parent, string playfabID)
    {
        GameObject go = GameObject.Instantiate(PrefabManager.instance.InspectPanel_Prefab);
        PlayerInspect pi = go.GetComponentInChildren<PlayerInspect>();

        go.transform.SetParent(parent);
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localPosition = new Vector3(0, 0, 0);
     
        // Loading starts only after the panel is in place, and the PlayFab id is passed through as
        // given.
        pi.ShowInspect(playfabID);
    }

    /// <summary>
    /// Parents the MonsterHunt component's own transform under UI_Screens. If that component is on
    /// a child of the prefab root, the child is moved and the root stays where it was created. The
    /// main menu is hidden after the hunt window is shown.
    /// </summary>
    public void SpawnMonsterHunterWindow( )
    {
        GameObject go = GameObject.Instantiate(PrefabManager.instance.Screen_MonsterHunterPanel_Prefab);
        MonsterHunt pi = go.GetComponentInChildren<MonsterHunt>();

        pi.transform.SetParent(this.UI_Screens.transform);
        pi.transform.localScale = new Vector3(1, 1, 1);
        pi.transform.localPosition = new Vector3(0, 0, 0);

		pi.ShowMonsterHuntWindow();
        this.MainMenu_Screen.SetActive(false);
	}

    /// <summary>
    /// The first click creates the forge screen and calls SetupForge(true); later clicks reuse it
    /// and call SetupForge(false). Each click also gives the unforced rate-me check a chance.
    /// </summary>
    public void ForgeButtonClicked()
    {
        if (ForgeWindow == null)
        {
            GameObject go = PrefabManager.instance.CreateGameObject(PrefabManager.instance.Screen_Forge_Prefab, this.UI_Screens.transform);
            ForgeWindow = go.GetComponent<Forge>();
			ForgeWindow.SetupForge(true);
		}
        else
        {
			ForgeWindow.SetupForge(false);
        }

        TryToShowRateMe(false);
        MainMenu_Screen.SetActive(false);
    }

    /// <summary>
    /// The shop screen is created once and then reactivated on each click, because the panel may
    /// have been deactivated since the last visit.
    /// </summary>
    public void ShopButtonClicked()
    {
        if (ShopInfoPanel == null)
        {
            GameObject go = PrefabManager.instance.CreateGameObject(PrefabManager.instance.Screen_Shop_Prefab, this.UI_Screens.transform);
            ShopInfoPanel = go.GetComponent<ShopItemInfoPanel>();          
        }

        ShopInfoPanel.gameObject.SetActive(true);
         MainMenu_Screen.SetActive(false);
    }

    /// <summary>
    /// Unlike the other lazily built screens, the bazaar is created under MainMenu_Screen, so
    /// hiding the main menu also hides it.
    /// </summary>
    public BazaarWindow BazaarPanel
    {
        get
        {
            if (bazaarPanel == null)
            {
                bazaarPanel = PrefabManager.instance.CreateGameObject(PrefabManager.instance.Screen_Bazaar_Prefab, instance.MainMenu_Screen.transform).GetComponent<BazaarWindow>();
            }          
            return bazaarPanel;
        }
    }


    public void ShowBazaarClicked()
    {
        BazaarPanel.ShowButton_Clicked();
    }

    public void SpawnInspectWindowTest(string playfabID)
    {
        SpawnInspectWindow(this.MainMenu_Screen.transform, playfabID);
    }

    /// <summary>
    /// Each card is bound to its loyalty product. The sale banner appears only when GemsSaleAmount
    /// is above 1, so a value of exactly 1 hides it.
    /// </summary>
    public void SetupMMLoyaltyCards()
    {
        LoyaltyCard_Month.Setup(ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH);
        LoyaltyCard_Season.Setup(ShopItem.SHOP_ITEM_ID.LOYALTY_SEASON);
        LoyaltyCard_Annual.Setup(ShopItem.SHOP_ITEM_ID.LOYALTY_ANNUAL);

        SaleBanner_GO.SetActive(PlayerManagerCM.instance.GemsSaleAmount > 1);
    }

    /// <summary>
    /// Explore mode is blocked while the dungeon finder is searching; the player sees a large
    /// message instead. Otherwise the main menu is hidden, and chapter unlocks are refreshed before
    /// the main map opens, so the map shows up-to-date unlocks. The first visit here also creates
    /// the single-player screen through SinglePlayerMapWindow.
    /// </summary>
    public void MM_ExploreButtonClicked()
    {
        if (!MultiplayerManager.instance.IsLookingForDungeon)
        {
            GUIManagerCM.instance.MainMenu_Screen.SetActive(false);
            SinglePlayerMapWindow.MapWindow.RefreshChapterUnlocks();
            SinglePlayerMapWindow.MapWindow.ShowMainMap();

        }
        else
        {
            instance.ShowGameMessage(true, "Dungeon Finder in progress. If you want to play Explore mode, leave party first.");
        }
    }
}
