/*
 * Runs a step-by-step guided tutorial. The player's saved step,
 * PlayerManagerCM.instance.TutorialProgress, decides which screen is locked and which single
 * control is left for the player to press, while a hint prefab is spawned on the front canvas.
 * StartTutorial disables a screen's buttons, waits briefly, then hooks ButtonAction onto the
 * target button. A click on it goes to ButtonClicked, which strips the tutorial listeners,
 * destroys the hint and calls Next. Next re-enables the screens, increments the step and restarts
 * the coroutine, so the chain moves one step per click. SkipClicked is wired to a button inside
 * each hint and jumps the step to 19 or 100.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using Newtonsoft.Json;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Networking;
using static BrivaVia.Lantelin;
using BrivaVia.Spellguard;
using UnityEngine.Analytics;

/// <summary>
/// Scene MonoBehaviour reached through the lazy instance property; its public fields are the UI
/// references that the enable helpers lock and that the tutorial steps hook.
/// </summary>
public class TutorialManager : MonoBehaviour
{
    public RectTransform MapLevelContent;
    /// <summary>
    /// Parent for every hint prefab spawned by SpawnTutorial; each step in StartTutorial passes it.
    /// </summary>
    public GameObject Front_Canvas;

    /// <summary>
    /// Main-menu buttons, toggled together by Enable_MM_All; MM_Explore and MM_Spellbook are also
    /// tutorial targets.
    /// </summary>
    public GameObject MM_Canvas;
    public Button MM_Explore;
    public Button MM_DungeonCoop;
    public Button MM_Forge;
    public Button MM_Equipment;
    public Button MM_Shop;
    public Button MM_Spellbook;
    public Button MM_Profile;
    public Button MM_Goodies;
    public Button MM_Treasures;
    public Button MM_LinkFB;
    public Button MM_AddGold;
    public Button MM_AddGems;
    public Button MM_Chat;

    public GameObject Map_Canvas;

    public GameObject Battle_Canvas;
    public Button Battle_Back;

    public GameObject Test;

    public GameObject Spellbook_Canvas;
    public Button Spellbook_Back;

    /// <summary>
    /// Armory controls; all except Armory_UpgradeShowWindow are toggled by Enable_Armory_All, so
    /// that button's interactable state is only ever set to true, by step 21.
    /// </summary>
    public GameObject Armory_Canvas;
    public Button Armory_Back;
    public Button Armory_Weapon_Equip;
    public Button Armory_Head_Equip;
    public Button Armory_Armor_Equip;
    public Button Armory_Boots_Equip;
    public Button Armory_Ring_Equip;
    public Button Armory_Amulet_Equip;
    public Button Armory_UpgradeShowWindow;
    public Button Armory_Upgrade;
    public Button Armory_Upgrade_Back;

    public GameObject Deck_Canvas;
    public Button Deck_Back;
    public Button Deck_Disenchant;
    public Button Deck_Disenchant_Now;
    public Button Deck_Cancel;
    public Button Deck_EditDeck;
    public GameObject Deck_Card1;
    public GameObject Deck_Card2;
    public GameObject Deck_AllCards;

    public Toggle Filer_Mythical;
    public Toggle Filer_Legendary;
    public Toggle Filer_Epic;
    public Toggle Filer_Rare;
    public Toggle Filer_Uncommon;
    public Toggle Filer_Common;

    public Toggle Filer_Mythical_Train;
    public Toggle Filer_Legendary_Train;
    public Toggle Filer_Epic_Train;
    public Toggle Filer_Rare_Train;
    public Toggle Filer_Uncommon_Train;
    public Toggle Filer_Common_Train;

    public GameObject Info_Canvas;
    public Button Info_Back;
    public Button Info_LevelUp;

    public GameObject Train_Canvas;
    public Button Train_Back;
    public GameObject Train_AllCards;

    public GameObject Daily_Canvas;
    public Button Daily_Back;
    public Button Daily_Explore;
    public Button Daily_Summon;
    public Button Daily_Train_Claim;

    public GameObject Draw_Canvas;
    public Button Draw_Ticket;
    public Button Draw_Gems;
    public Button Draw_Gold;
    public Button Draw_1Card;
    public Button Draw_Back;

    /// <summary>
    /// Hint prefabs indexed by tutorial step: StartTutorial spawns Tutorials[TutorialProgress], so
    /// every step that spawns a hint (0 to 8, 10 to 18 and 20 to 23) needs a prefab at that index.
    /// Each prefab must have the Tooltip/SkipTutorial/SkipTutorial_Button path under its second
    /// child, as SpawnTutorial expects.
    /// </summary>
    public List<GameObject> Tutorials = new List<GameObject>();
    /// <summary>
    /// The one hint currently shown; ButtonClicked, SpawnNextTutorial and SkipClicked destroy it.
    /// SpawnTutorial overwrites it without destroying the previous one.
    /// </summary>
    GameObject LastSpawnedTutorial;

    private static TutorialManager _instance;

    /// <summary>
    /// Lazy singleton: the first access searches the scene with FindObjectOfType and caches the
    /// result. It stays null if no TutorialManager exists, and the search runs again on the next
    /// access.
    /// </summary>
    public static TutorialManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<TutorialManager>();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Sets interactable on every main-menu button at once; a step calls it with false, then turns
    /// only its target back on.
    /// </summary>
    void Enable_MM_All(bool enable)
    {
        MM_AddGold.interactable = enable;
        MM_AddGems.interactable = enable;
        MM_Explore.interactable = enable;
        MM_DungeonCoop.interactable = enable;
        MM_Forge.interactable = enable;
        MM_Equipment.interactable = enable;
        MM_Shop.interactable = enable;
        MM_Spellbook.interactable = enable;
        MM_Profile.interactable = enable;
        MM_Treasures.interactable = enable;
        MM_Explore.interactable = enable;
        MM_Goodies.interactable = enable;
        MM_LinkFB.interactable = enable;
        MM_Chat.interactable = enable;
    }

    /// <summary>
    /// Locks or unlocks the single-player map window's chapter selectors, chapter 1 encounters,
    /// quest givers and back buttons, all reached through GUIManagerCM.instance. Steps 1 to 5, 10,
    /// 11 and 18 lock the map with it, and Next unlocks it.
    /// </summary>
    void Enable_Map_All(bool enable)
    {
        Debug.Log("Tutorial: Enabluje Mapu:" + enable);
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Back.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_1.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_2.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_3.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_4.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_5.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_6.interactable = enable; ;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Unlock.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods.interactable = enable;

        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter1.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter2.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter3.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter4.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter5.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter6.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter7.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter8.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter9.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter10.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter11.interactable = enable;

        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_QuestGiver1.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_QuestGiver2.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_QuestGiver3.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_QuestGiver4.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_QuestGiver5.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_QuestGiver6.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_QuestGiver7.interactable = enable;

        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Back.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.EncounterFight_Back.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.Encounter_Back.interactable = enable;
        GUIManagerCM.instance.SinglePlayerMapWindow.RefreshEncounters_Back.interactable = enable;
    }

    /// <summary>
    /// Locks or unlocks the armory equip slots, upgrade and back buttons for steps 20 to 22.
    /// </summary>
    void Enable_Armory_All(bool enable)
    {
        Armory_Back.interactable = enable;
        Armory_Amulet_Equip.interactable = enable;
        Armory_Armor_Equip.interactable = enable;
        Armory_Boots_Equip.interactable = enable;
        Armory_Head_Equip.interactable = enable;
        Armory_Weapon_Equip.interactable = enable;
        Armory_Ring_Equip.interactable = enable;
        Armory_Upgrade.interactable = enable;
        Armory_Upgrade_Back.interactable = enable;
    }

    /// <summary>
    /// Only the back button is covered, so the learn-spell and spell buttons hooked in steps 13 to
    /// 15 keep whatever interactable state they already had.
    /// </summary>
    void Enable_Spellbook_All(bool enable)
    {
        Spellbook_Back.interactable = enable;
    }

    void Enable_Train_All(bool enable)
    {
        Train_Back.interactable = enable;

        Filer_Epic_Train.gameObject.SetActive(enable);
        Filer_Legendary_Train.gameObject.SetActive(enable);
        Filer_Mythical_Train.gameObject.SetActive(enable);
        Filer_Rare_Train.gameObject.SetActive(enable);
        Filer_Uncommon_Train.gameObject.SetActive(enable);
        Filer_Common_Train.gameObject.SetActive(enable);

    }

    /// <summary>
    /// Only the battle back button is covered, so the hero select and hand spell buttons used in
    /// steps 6 and 7 stay usable.
    /// </summary>
    void Enable_Battle_All(bool enable)
    {
        Battle_Back.interactable = enable;
    }

    void Enable_Daily_All(bool enable)
    {
        Daily_Back.interactable = enable;
        Daily_Explore.interactable = enable;
        Daily_Summon.interactable = enable;
    }

    void Enable_Draw_All(bool enable)
    {
        Draw_Ticket.interactable = enable;
        Draw_Gems.interactable = enable;
        Draw_Back.interactable = enable;
    }

    /// <summary>
    /// Starts the tutorial only from step 0 or step 19; any other value, including 100 after a
    /// second skip, does nothing. At 19 the coroutine reaches an empty case, so the only effects
    /// are the log line and the analytics event.
    /// </summary>
    public void LaunchTutorial()
    {
        if (PlayerManagerCM.instance.TutorialProgress == 0 || PlayerManagerCM.instance.TutorialProgress == 19)
        {
            StartCoroutine(StartTutorial());
        }
    }

    /// <summary>
    /// Advances without a button click. Steps 8 and 23 spawn a hint but hook no button, so this or
    /// a direct call to Next is the only way past them. It does not remove listeners.
    /// </summary>
    public void SpawnNextTutorial()
    {
        Destroy(LastSpawnedTutorial);

        Next();
    }

    /// <summary>
    /// Click handler behind every ButtonAction. It first removes the lambda from the clicked
    /// button, then RemoveAllListeners clears every other tutorial target before Next hooks the
    /// next one. Without that clearing, an earlier step's button would still advance the chain.
    /// Listeners set in the inspector are persistent and survive RemoveAllListeners; only listeners
    /// added at runtime are dropped.
    /// </summary>
    public void ButtonClicked(Button ButtonWhichIsClickedOn)
    {
        ButtonWhichIsClickedOn.onClick.RemoveListener(ButtonAction);

        RemoveAllListeners();

        Destroy(LastSpawnedTutorial);

        Next();
    }

    /// <summary>
    /// Coroutine that sets up the current step. Most cases follow the same order: lock a screen,
    /// wait, store a new lambda in ButtonAction, hook it to the target, make the target
    /// interactable, then spawn the hint. The lock applies before the wait, so during the delay the
    /// target is not clickable.
    /// </summary>
    public IEnumerator StartTutorial()
    {
        string text = "reportuju tutorial : ";
        int _int = PlayerManagerCM.instance.TutorialProgress;

        Debug.Log(text + _int);

        // Sends the step number to Unity Analytics on every call, including steps whose case does
        // nothing.
        Analytics.CustomEvent("Tutorial_Progress", new Dictionary<string, object> {
          { "TutorialNumber", PlayerManagerCM.instance.TutorialProgress } });
        

        switch (PlayerManagerCM.instance.TutorialProgress)
        {
            case 0:
                Enable_MM_All(false);
                yield return new WaitForSeconds(0.2f);
                // The lambda is kept in the ButtonAction field so that ButtonClicked and
                // RemoveAllListeners can remove this exact delegate later.
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(MM_Explore);
                });
                MM_Explore.onClick.AddListener(ButtonAction);
                MM_Explore.interactable = true;
                // Tutorials[0] here, because TutorialProgress is 0 in this case.
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 1:
                Enable_Map_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_1);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_1.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_1.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 2:
                Enable_Map_All(false);
                yield return new WaitForSeconds(0.5f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.Map_Unlock);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_Unlock.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_Unlock.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 3:
                Enable_Map_All(false);
                yield return new WaitForSeconds(1.0f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 4:
                Enable_Map_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter1);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter1.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter1.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 5:
                Enable_Map_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.EncounterFight_Back);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.EncounterFight_Back.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.EncounterFight_Back.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Battle step: points at the first hero card of the top team. CombatManager must
            // already have populated HeroCards_TeamTop_Script, otherwise indexing [0] throws.
            case 6:
                Enable_Battle_All(false);
                yield return new WaitForSeconds(1.2f);
                //spawnuj sipku na rytire
                HeroCard Skeleton = CombatManager.instance.HeroCards_TeamTop_Script[0];
                // This button is cleared later with RemoveListener(ButtonAction) instead of
                // RemoveAllListeners, so the hero card keeps its own listeners.
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(Skeleton.Select_Button);
                });
                Skeleton.Select_Button.onClick.AddListener(ButtonAction);
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Uses the first spell in the player's hand; PlayerSpellsOnHand must hold at least one
            // entry.
            case 7:
                Enable_Battle_All(false);
                yield return new WaitForSeconds(0.2f);
                //spawnuj sipku na kartu
                HeroSpell Spell = CombatManager.instance.PlayerSpellsOnHand[0];
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(Spell.Spell_Button);
                });
                Spell.Spell_Button.onClick.AddListener(ButtonAction);
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Hint only, with no hooked button; the chain waits here until SpawnNextTutorial is
            // called.
            case 8:
                Enable_Battle_All(false);
                yield return new WaitForSeconds(0.2f);
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Empty step: no hint and no hook, so the chain stops at 9.
            case 9:
                break;

            // First map step after the battle; the map is locked, and after one second only the
            // chapter 1 back button is hooked.
            case 10:
                Debug.Log("Tutorial: Fight dokoncen, disabluju vse");
                Enable_Map_All(false);
                yield return new WaitForSeconds(1.0f);
                Debug.Log("Tutorial: Ukazauju sipku...");

                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Back);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Back.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Back.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 11:
                Enable_Map_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.Map_Back);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_Back.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_Back.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 12:
                Enable_MM_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(MM_Spellbook);
                });
                MM_Spellbook.onClick.AddListener(ButtonAction);
                MM_Spellbook.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Step 13 and the later spellbook steps index SpellBookFamilies[1], the second family,
            // so that list needs at least two entries. Interactable is not set on these targets.
            case 13:
                Enable_Spellbook_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(SpellManager.instance.SpellBookFamilies[1].LearnSpell_Button);
                });
                SpellManager.instance.SpellBookFamilies[1].LearnSpell_Button.onClick.AddListener(ButtonAction);
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Hooks every active spell's button. A foreach variable is captured per iteration, so
            // each lambda passes its own spell's button. ButtonAction ends up holding only the
            // last lambda, and RemoveAllListeners later clears all these buttons by looping over
            // ActiveSpells again.
            case 14:
                Enable_Spellbook_All(false);
                yield return new WaitForSeconds(1.0f);
                foreach (HeroSpellSimple spell in SpellManager.instance.ActiveSpells)
                {
                    ButtonAction = new UnityAction(() =>
                    {
                        ButtonClicked(spell.SpellButton);
                    });
                    spell.SpellButton.onClick.AddListener(ButtonAction);
                }

                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 15:
                Enable_Spellbook_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(SpellManager.instance.SpellBookFamilies[1].Spell_Common.SpellButton);
                });
                SpellManager.instance.SpellBookFamilies[1].Spell_Common.SpellButton.onClick.AddListener(ButtonAction);
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Spellbook_Back was just locked by Enable_Spellbook_All, so it is turned back on
            // before being hooked.
            case 16:
                Enable_Spellbook_All(false);
                yield return new WaitForSeconds(0.2f);
                Spellbook_Back.interactable = true;
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(Spellbook_Back);
                });
                Spellbook_Back.onClick.AddListener(ButtonAction);
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Steps 17 and 18 repeat the Explore and Elven Woods clicks from steps 0 and 3.
            case 17:
                Enable_MM_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(MM_Explore);
                });
                MM_Explore.onClick.AddListener(ButtonAction);
                MM_Explore.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 18:
                Enable_Map_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods);
                });
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods.onClick.AddListener(ButtonAction);
                GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Empty step where the first part ends. SkipClicked sets it when skipping early, and
            // LaunchTutorial may start from it.
            case 19:
                break;

            // Second part, in the armory: steps 20, 21 and 22 guide through weapon equip, opening
            // the upgrade window and upgrading.
            case 20:
                Enable_Armory_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(Armory_Weapon_Equip);
                });
                Armory_Weapon_Equip.onClick.AddListener(ButtonAction);
                Armory_Weapon_Equip.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 21:
                Enable_Armory_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(Armory_UpgradeShowWindow);
                });
                Armory_UpgradeShowWindow.onClick.AddListener(ButtonAction);
                Armory_UpgradeShowWindow.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            case 22:
                Enable_Armory_All(false);
                yield return new WaitForSeconds(0.2f);
                ButtonAction = new UnityAction(() =>
                {
                    ButtonClicked(Armory_Upgrade);
                });
                Armory_Upgrade.onClick.AddListener(ButtonAction);
                Armory_Upgrade.interactable = true;
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                break;

            // Last active step: the hint is spawned with no hooked button, 50 gems are credited
            // through Currency.Gems, and a matching gem reward is queued with AddEffect and then
            // shown by ShowRewardsEffect.
            case 23:
                SpawnTutorial(Tutorials[PlayerManagerCM.instance.TutorialProgress], Front_Canvas);
                BrivaVia.Lantelin.Currency.Gems.AddCurrency(50, null);

                GUIManagerCM.instance.AddEffect(50, EncounterReward.REWARD_TYPE.VC_GEMS, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
                GUIManagerCM.instance.ShowRewardsEffect();
                break;

            // Steps 24 to 35 and any higher value, such as 100 after a skip, do nothing beyond the
            // analytics report.
            case 24:
                break;
            case 25:
                break;
            case 26:
                break;
            case 27:
                break;
            case 28:
                break;
            case 29:
                break;
            case 30:
                break;
            case 31:
                break;
            case 32:
                break;
            case 33:
                break;
            case 34:

                break;
            case 35:

                break;
            default:

                break;

        }
    }

    /// <summary>
    /// Restores normal game speed and re-enables the main menu, map, battle and armory buttons,
    /// then moves one step forward. Spellbook buttons are not re-enabled here; step 16 and
    /// SkipClicked handle Spellbook_Back.
    /// </summary>
    public void Next()
    {
        Time.timeScale = 1.0f;

        Enable_MM_All(true);
        Enable_Map_All(true);
        Enable_Battle_All(true);
        Enable_Armory_All(true);

        // Increment, then set up: a click at step 4 makes the value 5, and the restarted coroutine
        // locks the map and hooks EncounterFight_Back.
        PlayerManagerCM.instance.TutorialProgress++;

        StartCoroutine(StartTutorial());
    }

    /// <summary>
    /// Handler for the skip button inside each hint. It clears listeners, unlocks the UI and
    /// destroys the hint, but does not start another step.
    /// </summary>
    public void SkipClicked()
    {
        RemoveAllListeners();

        Enable_MM_All(true);
        Enable_Map_All(true);
        Enable_Armory_All(true);
        Enable_Battle_All(true);
        Enable_Spellbook_All(true);

        Destroy(LastSpawnedTutorial);

        // Any step below 19 jumps to 19, the empty step between the two parts. Skipping at 7, for
        // example, leaves 19, from which LaunchTutorial can start again. Skipping at 19 or later
        // sets 100, which matches no case, and LaunchTutorial ignores it.
        if (PlayerManagerCM.instance.TutorialProgress < 19)
        {
            PlayerManagerCM.instance.TutorialProgress = 19;
        }
        else
        {
            PlayerManagerCM.instance.TutorialProgress = 100;
        }
    }

     /// <summary>
     /// Delegate hooked by the current step, shared by StartTutorial, ButtonClicked and
     /// RemoveAllListeners; each step overwrites it.
     /// </summary>
     UnityAction ButtonAction;

    /// <summary>
    /// Instantiates a hint under the given parent and wires its skip button to SkipClicked.
    /// </summary>
    void SpawnTutorial(GameObject tutorial, GameObject parent)
    {
        LastSpawnedTutorial = Instantiate(tutorial);
        LastSpawnedTutorial.transform.SetParent(parent.transform);
        // SetParent keeps the world scale by default, so the local scale is reset to 1 to match
        // the canvas.
        LastSpawnedTutorial.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        
        // The hint prefab's second child must contain Tooltip/SkipTutorial/SkipTutorial_Button.
        // GetChild(1) throws if there is no such child, and a missing name makes FindChild return
        // null, which then fails on the next call.
        GameObject tooltip = LastSpawnedTutorial.transform.GetChild(1).gameObject;
        Debug.Log(tooltip.name);
        Button maintaince = tooltip.transform.FindChild("Tooltip").FindChild("SkipTutorial").FindChild("SkipTutorial_Button").GetComponent<Button>();
        Debug.Log(maintaince.name);
        UnityAction MaintainAction = new UnityAction(() =>
        {
            SkipClicked();
        });
        Debug.Log(MaintainAction.ToString());
        // The skip listener is on a button inside the hint instance, so it is destroyed along with
        // the hint.
        maintaince.onClick.AddListener(MaintainAction);
    }

    /// <summary>
    /// Clears runtime listeners from every fixed tutorial target and from each active spellbook
    /// spell button. Hero cards and hand spells lose only ButtonAction, so their own combat
    /// listeners stay. The method reads SpellManager.instance and CombatManager.instance, so both
    /// must exist whenever a step advances or is skipped.
    /// </summary>
    void RemoveAllListeners()
    {
        MM_Explore.onClick.RemoveAllListeners();
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Chapter_1.onClick.RemoveAllListeners();
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Unlock.onClick.RemoveAllListeners();
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_ElvenWoods.onClick.RemoveAllListeners();
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Encounter1.onClick.RemoveAllListeners();
        GUIManagerCM.instance.SinglePlayerMapWindow.EncounterFight_Back.onClick.RemoveAllListeners();
        GUIManagerCM.instance.SinglePlayerMapWindow.Chapter1_Back.onClick.RemoveAllListeners();
        GUIManagerCM.instance.SinglePlayerMapWindow.Map_Back.onClick.RemoveAllListeners();
        MM_Spellbook.onClick.RemoveAllListeners();
        SpellManager.instance.SpellBookFamilies[1].LearnSpell_Button.onClick.RemoveAllListeners();
        SpellManager.instance.SpellBookFamilies[1].Spell_Common.SpellButton.onClick.RemoveAllListeners();
        Spellbook_Back.onClick.RemoveAllListeners();
        Armory_Weapon_Equip.onClick.RemoveAllListeners();
        Armory_UpgradeShowWindow.onClick.RemoveAllListeners();
        Armory_Upgrade.onClick.RemoveAllListeners();

        foreach (HeroSpellSimple spell in SpellManager.instance.ActiveSpells)
        {
            spell.SpellButton.onClick.RemoveAllListeners();
        }

        foreach (HeroCard hero in CombatManager.instance.HeroCards_TeamTop_Script)
        {
            hero.Select_Button.onClick.RemoveListener(ButtonAction);
        }

        foreach (HeroSpell handSpell in CombatManager.instance.PlayerSpellsOnHand)
        {
            handSpell.Spell_Button.onClick.RemoveListener(ButtonAction);
        }
    }

}
