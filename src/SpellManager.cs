/*
 * Manages a hero's spellbook screen and the deck of active spells taken into combat, and hands out
 * spell types by rarity. InitSpellManager picks the current class's five tier lists and rebuilds
 * the spellbook UI. It then replays the stored [type, quantity] pairs through
 * AddSpellToActiveSpellsList, tops the deck up to MAX_DECK_SIZE with the class's punch spell, and
 * finally calls InitPossibleSpells to fill the tier lists from the player's spellbook. Adding and
 * removing active spells keep several things in step: the UI entries, ActiveSpells,
 * DeckSizeActual, CombatManager's AllPlayerSpellsInDeck and the stored pairs in PlayerManagerCM.
 * The rarity helpers move between tiers by adding or stripping a suffix on the enum name and
 * parsing it back. LeavingSpellbookScreen saves the current class's active list only while
 * SpellbookIsDirty is set.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleFu;
using SmartLocalization;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Reached through the lazily cached instance property. It calls the sibling managers
/// (PlayerManagerCM, PrefabManager, CombatManager, GUIManagerCM, PlayfabManagerCM) through their
/// own instance properties.
/// </summary>
public class SpellManager : MonoBehaviour
{
    /// <summary>
    /// Upper bound for DeckSizeActual. AddSpellToActiveSpellsList refuses new entries once the
    /// count has reached it, and CheckIfDeckIsFull fills any shortfall below it with the class's
    /// punch spell.
    /// </summary>
    public const int MAX_DECK_SIZE = 15;
    public const int SPELLS_NEEDED_FOR_EVOLVE = 10;
    /// <summary>
    /// Label showing the deck count. The DeckSizeActual setter rewrites it on every assignment.
    /// </summary>
    public Text DeckSize_Text;
	/// <summary>
	/// Parent for the active-spell entries created by AddSpellToActiveSpellsList. All of its
	/// children are destroyed at the start of each InitSpellManager.
	/// </summary>
	public GameObject ActiveSpellList_GO;
	/// <summary>
	/// Parent for the spellbook title and family entries. It is also emptied on each
	/// InitSpellManager before SpawnAllSpellFamilies refills it.
	/// </summary>
	public GameObject SpellList_GO;
    /// <summary>
    /// Reset to the top by SpawnAllSpellFamilies after the families are respawned.
    /// </summary>
    public ScrollRect ScrollRect_Spells;

	//All spells
	List<PrefabManager.SPELL_TYPE> WarriorSpells_Common = new List<PrefabManager.SPELL_TYPE>();
	/// <summary>
	/// These fifteen lists hold the spell types InitPossibleSpells allows, per class and tier. Each
	/// owned family adds exactly one entry to all five tiers of its class. So the five lists of a
	/// class always have the same length, and index i names the same family in every tier.
	/// </summary>
	List<PrefabManager.SPELL_TYPE> WarriorSpells_Uncommon = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> WarriorSpells_Rare = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> WarriorSpells_Epic = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> WarriorSpells_Legendary = new List<PrefabManager.SPELL_TYPE>();

	List<PrefabManager.SPELL_TYPE> MageSpells_Common = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> MageSpells_Uncommon = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> MageSpells_Rare = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> MageSpells_Epic = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> MageSpells_Legendary = new List<PrefabManager.SPELL_TYPE>();

	List<PrefabManager.SPELL_TYPE> PriestSpells_Common = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> PriestSpells_Uncommon = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> PriestSpells_Rare = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> PriestSpells_Epic = new List<PrefabManager.SPELL_TYPE>();
	List<PrefabManager.SPELL_TYPE> PriestSpells_Legendary = new List<PrefabManager.SPELL_TYPE>();

	//Current Hero Spells
	List<PrefabManager.SPELL_TYPE> CurrentHeroSpells_Common = new List<PrefabManager.SPELL_TYPE>();
	/// <summary>
	/// InitSpellManager points these at one class's five lists; it assigns references and makes no
	/// copies. InitPossibleSpells later clears and refills those same list objects, so the refill
	/// shows up here. GetRandomSpell, GetSpellsInOrder and GetSpellRarity read only these five.
	/// </summary>
	List<PrefabManager.SPELL_TYPE> CurrentHeroSpells_Uncommon = new List<PrefabManager.SPELL_TYPE> ();
	List<PrefabManager.SPELL_TYPE> CurrentHeroSpells_Rare = new List<PrefabManager.SPELL_TYPE> ();
	List<PrefabManager.SPELL_TYPE> CurrentHeroSpells_Epic = new List<PrefabManager.SPELL_TYPE> ();
	List<PrefabManager.SPELL_TYPE> CurrentHeroSpells_Legendary = new List<PrefabManager.SPELL_TYPE> ();

	/// <summary>
	/// Spellbook entries that are searched by spell type in three places: when the saved deck is
	/// restored, when active spells are removed, and when the punch spell is found. Cleared on each
	/// InitSpellManager.
	/// </summary>
	public List<HeroSpellSimple> SpellBookSpells = new List<HeroSpellSimple>();
	/// <summary>
	/// Holds one entry per successful AddSpellToActiveSpellsList call, so the same spell type can
	/// appear several times. An entry is removed and destroyed when its Quantity falls to zero.
	/// </summary>
	public List<HeroSpellSimple> ActiveSpells = new List<HeroSpellSimple>();


	/// <summary>
	/// Filled by SpawnSpellbookSpellFamily, one per spawned family, and cleared at the start of
	/// SpawnAllSpellFamilies.
	/// </summary>
	public List<SpellBookFamily> SpellBookFamilies = new List<SpellBookFamily>();

    /// <summary>
    /// Sum of the quantities currently in the active deck. Assign through DeckSizeActual so the
    /// label stays current.
    /// </summary>
    int deckSizeActual = 0;
    public int DeckSizeActual
    {
        get
        {
            return deckSizeActual;
        }
        set
        {
            // Any +=, -= or plain assignment on the property passes through here. For example,
            // setting 7 shows "7/15".
            deckSizeActual = value;
            DeckSize_Text.text = deckSizeActual.ToString() + "/" + MAX_DECK_SIZE.ToString();
        }
    }

    private static SpellManager _instance;
    /// <summary>
    /// Found with FindObjectOfType on first access and cached after that. While the scene has no
    /// SpellManager the search returns null, and the next access searches again.
    /// </summary>
    public static SpellManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<SpellManager>();
            }
            return _instance;
        }
    }

	void Start ()
    {
	}

	/// <summary>
	/// Rebuilds all fifteen class tier lists from scratch. A family enters its class's lists only
	/// when its base (common) type is in the player's spellbook; its five tier types are then added
	/// together, one per tier. The lists are cleared rather than replaced, so the CurrentHeroSpells
	/// references set by InitSpellManager keep pointing at the refilled lists.
	/// </summary>
	void InitPossibleSpells ()
	{
        //Clear all spells
        MageSpells_Common.Clear();
        MageSpells_Uncommon.Clear();
        MageSpells_Rare.Clear();
        MageSpells_Epic.Clear();
        MageSpells_Legendary.Clear();

        PriestSpells_Common.Clear();
        PriestSpells_Uncommon.Clear();
        PriestSpells_Rare.Clear();
        PriestSpells_Epic.Clear();
        PriestSpells_Legendary.Clear();

        WarriorSpells_Common.Clear();
        WarriorSpells_Uncommon.Clear();
        WarriorSpells_Rare.Clear();
        WarriorSpells_Epic.Clear();
        WarriorSpells_Legendary.Clear();

        // Priest families. The order of these checks fixes each family's index in every priest
        // tier list, and that index order is what GetSpellsInOrder returns. Inside a block the
        // order of the five Adds does not matter, since each goes to a different list.
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.LAY_ON_HANDS))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.LAY_ON_HANDS_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.LAY_ON_HANDS);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.LAY_ON_HANDS_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.LAY_ON_HANDS_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.LAY_ON_HANDS_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.FORTITUDE))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.FORTITUDE_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.FORTITUDE);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.FORTITUDE_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.FORTITUDE_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.FORTITUDE_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.HEAL))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.HEAL_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.HEAL);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.HEAL_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.HEAL_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.HEAL_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.HOLY_NOVA))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.HOLY_NOVA_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.HOLY_NOVA);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.HOLY_NOVA_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.HOLY_NOVA_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.HOLY_NOVA_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.MASS_HEAL))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.MASS_HEAL_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.MASS_HEAL);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.MASS_HEAL_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.MASS_HEAL_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.MASS_HEAL_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.PURIFY))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.PURIFY_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.PURIFY);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.PURIFY_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.PURIFY_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.PURIFY_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.REJUVENATION))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.REJUVENATION_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.REJUVENATION);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.REJUVENATION_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.REJUVENATION_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.REJUVENATION_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.SERENITY))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.SERENITY_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.SERENITY);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.SERENITY_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.SERENITY_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.SERENITY_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.SHADOW_PAIN))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.SHADOW_PAIN_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.SHADOW_PAIN);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.SHADOW_PAIN_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.SHADOW_PAIN_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.SHADOW_PAIN_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.SMITE))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.SMITE_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.SMITE);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.SMITE_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.SMITE_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.SMITE_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.MIND_BLAST))
        {
            PriestSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.MIND_BLAST_UNCOMMON);
            PriestSpells_Common.Add(PrefabManager.SPELL_TYPE.MIND_BLAST);
            PriestSpells_Rare.Add(PrefabManager.SPELL_TYPE.MIND_BLAST_RARE);
            PriestSpells_Epic.Add(PrefabManager.SPELL_TYPE.MIND_BLAST_EPIC);
            PriestSpells_Legendary.Add(PrefabManager.SPELL_TYPE.MIND_BLAST_LEGENDARY);
        }

        // Mage families, with the same one-entry-per-tier pattern. The check order again sets the
        // index order of the mage lists.
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.FIREBOLT))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.FIREBOLT_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.FIREBOLT);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.FIREBOLT_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.FIREBOLT_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.FIREBOLT_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.FIREBALL))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.FIREBALL_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.FIREBALL);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.FIREBALL_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.FIREBALL_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.FIREBALL_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.CORRUPTION))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.CORRUPTION_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.CORRUPTION);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.CORRUPTION_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.CORRUPTION_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.CORRUPTION_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.FLAMESTRIKE))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.FLAMESTRIKE_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.FLAMESTRIKE);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.FLAMESTRIKE_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.FLAMESTRIKE_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.FLAMESTRIKE_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.FROST_NOVA))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.FROST_NOVA_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.FROST_NOVA);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.FROST_NOVA_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.FROST_NOVA_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.FROST_NOVA_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.MANA_SHIELD))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.MANA_SHIELD_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.MANA_SHIELD);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.MANA_SHIELD_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.MANA_SHIELD_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.MANA_SHIELD_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.MOLTEN_ARMOR))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.MOLTEN_ARMOR);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.NETHER_SURGE))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.NETHER_SURGE_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.NETHER_SURGE);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.NETHER_SURGE_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.NETHER_SURGE_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.NETHER_SURGE_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.ARCANE_BARRAGE))
        {
            MageSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_UNCOMMON);
            MageSpells_Common.Add(PrefabManager.SPELL_TYPE.ARCANE_BARRAGE);
            MageSpells_Rare.Add(PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_RARE);
            MageSpells_Epic.Add(PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_EPIC);
            MageSpells_Legendary.Add(PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_LEGENDARY);
        }

        // Warrior families. No punch type is added to any class list. GetRandomSpell returns the
        // punch type directly when the common list is empty.
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.AXESLAM))
        {
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.AXESLAM_UNCOMMON);
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.AXESLAM);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.AXESLAM_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.AXESLAM_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.AXESLAM_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.EXECUTE))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.EXECUTE);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.EXECUTE_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.EXECUTE_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.EXECUTE_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.EXECUTE_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.LAST_STAND))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.LAST_STAND);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.LAST_STAND_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.LAST_STAND_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.LAST_STAND_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.LAST_STAND_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.MORTAL_STRIKE))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.MORTAL_STRIKE);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.MORTAL_STRIKE_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.MORTAL_STRIKE_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.MORTAL_STRIKE_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.MORTAL_STRIKE_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.RAGE_RUSH))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.RAGE_RUSH);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.RAGE_RUSH_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.RAGE_RUSH_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.RAGE_RUSH_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.RAGE_RUSH_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.REND))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.REND);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.REND_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.REND_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.REND_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.REND_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.SPELL_REFLECTION))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.SPELL_REFLECTION);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.SPELL_REFLECTION_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.SPELL_REFLECTION_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.SPELL_REFLECTION_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.SPELL_REFLECTION_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.STONESKIN))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.STONESKIN);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.STONESKIN_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.STONESKIN_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.STONESKIN_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.STONESKIN_LEGENDARY);
        }
        if (SpellManager.instance.IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE.TAUNT))
        {
            WarriorSpells_Common.Add(PrefabManager.SPELL_TYPE.TAUNT);
            WarriorSpells_Uncommon.Add(PrefabManager.SPELL_TYPE.TAUNT_UNCOMMON);
            WarriorSpells_Rare.Add(PrefabManager.SPELL_TYPE.TAUNT_RARE);
            WarriorSpells_Epic.Add(PrefabManager.SPELL_TYPE.TAUNT_EPIC);
            WarriorSpells_Legendary.Add(PrefabManager.SPELL_TYPE.TAUNT_LEGENDARY);
        }
	}

	void Update ()
    {
	}

    /// <summary>
    /// Read and reset by LeavingSpellbookScreen, which saves the active list only while this is
    /// true.
    /// </summary>
    public bool SpellbookIsDirty = false;

    /// <summary>
    /// Moves quantity copies from a spellbook entry into the deck as a brand-new active entry. The
    /// spellbook entry loses the copies, the deck count and combat deck gain them, and a [type,
    /// quantity] pair is stored unless replaying. isInitCall marks a replay from InitSpellManager,
    /// where particles are skipped and no pair is stored.
    /// </summary>
    public void AddSpellToActiveSpellsList(HeroSpellSimple spellToAdd, int quantity, bool isInitCall = false)
    {
        // Compares the count before this add with the limit. A full deck only shows the "Spellbook
        // is full!" message.
        if (DeckSizeActual < MAX_DECK_SIZE)
        {

            bool newSpell = false;
            // When the spellbook entry holds fewer copies than requested, nothing at all changes.
            if (spellToAdd.Quantity >= quantity)
            {

                // A fresh UI entry with the ACTIVE_SPELL context is made on every call. Existing
                // active entries of the same type are never merged.
                GameObject go = Instantiate(PrefabManager.instance.SpellSimplePrefab);
                HeroSpellSimple heroSpell = go.GetComponent<HeroSpellSimple>();
                heroSpell.SpellType = spellToAdd.SpellType;
                heroSpell.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.ACTIVE_SPELL;
                go.gameObject.transform.SetParent(ActiveSpellList_GO.transform);
                go.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                go.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                // One particle is parented to the new active entry. A second one is placed at the
                // source spellbook entry's position without a parent.
                if (!isInitCall)
                {
                    //Spawn Particles
                    GameObject p1 = Instantiate(PrefabManager.instance.SpellAdded_Particle);
                    p1.gameObject.transform.SetParent(go.transform);
                    p1.transform.position = go.transform.position;

                    GameObject p2 = Instantiate(PrefabManager.instance.SpellAdded_Particle);
                    p2.transform.position = spellToAdd.transform.position;
                }
                // Moves the counts: the new entry gets quantity, the spellbook entry loses it, and
                // DeckSizeActual grows by it through the setter. The combat deck list gets one
                // element per copy, so quantity 2 adds the type twice.
                ActiveSpells.Add(heroSpell);
                heroSpell.Quantity = quantity;
                spellToAdd.Quantity -= quantity;
                DeckSizeActual += quantity;
                for (int i = 0; i < quantity; i++)
                {
                    CombatManager.instance.AllPlayerSpellsInDeck.Add(spellToAdd.SpellType);
                }

                // During a replay the pair already exists. InitSpellManager's loop is also
                // iterating this very list, so appending here would add a duplicate pair and
                // lengthen the loop.
                if (!isInitCall)
                {
                    // Pair layout is [spell type as int, quantity]. InitSpellManager reads index 0
                    // and 1 of it, and RemoveSpellToActiveSpellsList lowers index 1.
                    List<ObscuredInt> newList = new List<ObscuredInt>();
                    newList.Add((int)spellToAdd.SpellType);
                    newList.Add(quantity);
                    PlayerManagerCM.instance.SpellsActive_Current.GetItems_List().Add(newList);
                }
            }
        }
        else
        {
            GUIManagerCM.instance.ShowGameMessage(false, "Spellbook is full!");
        }
    }

    /// <summary>
    /// Returns quantity copies from an active entry to every spellbook entry of the same type. When
    /// the active entry is emptied, it is deleted together with its stored pair. Nothing happens
    /// while the deck count is zero.
    /// </summary>
    public void RemoveSpellToActiveSpellsList(HeroSpellSimple spellToRemove, int quantity)
    {
        if (DeckSizeActual > 0)
        {
            foreach (HeroSpellSimple spell in SpellBookSpells)
            {
                if (spell.SpellType == spellToRemove.SpellType)
                {
                    // This check runs once for each matching spellbook entry. With two matches and
                    // enough copies, both entries would receive quantity.
                    if (spellToRemove.Quantity >= quantity)
                    {
                        spell.Quantity += quantity;
                        spellToRemove.Quantity -= quantity;
                        DeckSizeActual -= quantity;
                        // List.Remove drops only the first matching entry, so it runs once per copy.
                        for (int i = 0; i < quantity; i++)
                        {
                            CombatManager.instance.AllPlayerSpellsInDeck.Remove(spellToRemove.SpellType);
                        }

                        //Update Spellbook in PlayerManagerCM
                        List<ObscuredInt> tempSpellsActive = PlayerManagerCM.instance.SpellsActive_Current.GetPropsForItem((int)spellToRemove.SpellType);
                        // Lowers the quantity slot (index 1) of the stored [type, quantity] pair
                        // for this type.
                        tempSpellsActive[1] -= quantity;

                        // A particle marks the spellbook entry that received the copies.
                        GameObject p2 = Instantiate(PrefabManager.instance.SpellAdded_Particle);
                        p2.transform.position = spell.transform.position;
                    }
                }
            }
            // Runs after the loop whatever happened inside it. An active entry at zero or below
            // leaves ActiveSpells, its stored pair is taken out of the items list, and its
            // GameObject is destroyed.
            if (spellToRemove.Quantity <= 0)
            {
                ActiveSpells.Remove(spellToRemove);

                //Update Spellbook in PlayerManagerCM
                List<ObscuredInt> tempSpellsActive = PlayerManagerCM.instance.SpellsActive_Current.GetPropsForItem((int)spellToRemove.SpellType);
                PlayerManagerCM.instance.SpellsActive_Current.GetItems_List().Remove(tempSpellsActive);

                // The particle is placed at the emptied entry's position before the Destroy call
                // on that entry.
                GameObject p2 = Instantiate(PrefabManager.instance.SpellAdded_Particle);
                p2.transform.position = spellToRemove.transform.position;
                Destroy(spellToRemove.gameObject);
            }
        }
    }

    #region INIT_FUNCTIONS
    /// <summary>
    /// Rebuilds everything for the current hero class, in a fixed order. First the class lists are
    /// selected and the old deck and UI are cleared. Then the spellbook families are spawned, the
    /// saved deck is replayed, and the deck is topped up. InitPossibleSpells runs last and fills
    /// the tier lists selected at the start.
    /// </summary>
    public void InitSpellManager ()
    {
        // Hidden first; SpawnSpellbookSpellFamily switches it back on if any family meets its
        // condition.
        GUIManagerCM.instance.Important_Spellbook.SetActive(false);

        // These are reference assignments, not copies. A hero type other than these three leaves
        // the previous selection in place.
        if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
        {
            CurrentHeroSpells_Common = WarriorSpells_Common;
            CurrentHeroSpells_Uncommon = WarriorSpells_Uncommon;
            CurrentHeroSpells_Rare = WarriorSpells_Rare;
            CurrentHeroSpells_Epic = WarriorSpells_Epic;
            CurrentHeroSpells_Legendary = WarriorSpells_Legendary;
        }
        else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
        {
            CurrentHeroSpells_Common = MageSpells_Common;
            CurrentHeroSpells_Uncommon = MageSpells_Uncommon;
            CurrentHeroSpells_Rare = MageSpells_Rare;
            CurrentHeroSpells_Epic = MageSpells_Epic;
            CurrentHeroSpells_Legendary = MageSpells_Legendary;
        }
        else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
        {
            CurrentHeroSpells_Common = PriestSpells_Common;
            CurrentHeroSpells_Uncommon = PriestSpells_Uncommon;
            CurrentHeroSpells_Rare = PriestSpells_Rare;
            CurrentHeroSpells_Epic = PriestSpells_Epic;
            CurrentHeroSpells_Legendary = PriestSpells_Legendary;
        }

        // Clears all deck state before replaying. Setting DeckSizeActual to 0 also resets the
        // label to "0/15".
        SpellBookSpells.Clear();
        ActiveSpells.Clear();
        CombatManager.instance.AllPlayerSpellsInDeck.Clear();
        DeckSizeActual = 0;

        PrefabManager.instance.DestroyAllChildren(ActiveSpellList_GO.transform);
		PrefabManager.instance.DestroyAllChildren(SpellList_GO.transform);
        // Families must exist before the replay loop, because the loop looks up matching entries
        // in SpellBookSpells.
        SpawnAllSpellFamilies();

        HeroSpellSimple spellBookSpellTemp = null;


        // Replays each stored [type, quantity] pair. The list is re-read and Count re-checked on
        // every pass, which is safe because replayed adds never append to it.
        for (int i = 0; i < PlayerManagerCM.instance.SpellsActive_Current.GetItems_List().Count; i++)
        {
            List<List<ObscuredInt>> listTemp = PlayerManagerCM.instance.SpellsActive_Current.GetItems_List();
            List<ObscuredInt> intListTemp = listTemp[i];
            spellBookSpellTemp = null;

            // If several spellbook entries match, the last one wins. A pair with no matching entry
            // is skipped but stays stored.
            foreach (HeroSpellSimple spell in SpellBookSpells)
            {
                if ((int)spell.SpellType == intListTemp[0])
                {
                    spellBookSpellTemp = spell;
                }
            }

            if (spellBookSpellTemp != null)
            {
                // Passes true for isInitCall, so no particles appear and no duplicate pair is
                // stored.
                AddSpellToActiveSpellsList(spellBookSpellTemp, intListTemp[1], true);
            }
                
        }

        // Tops up a saved deck that holds fewer than MAX_DECK_SIZE copies with the class's punch
        // spell.
        CheckIfDeckIsFull();
        InitPossibleSpells();
    }

    /// <summary>
    /// Respawns the spellbook list for the current class: a title, then one family entry per family
    /// in a fixed display order. Priest shows twelve families and warrior and mage show ten each,
    /// each list starting with the class's punch family.
    /// </summary>
    void SpawnAllSpellFamilies()
    {
        SpellBookFamilies.Clear();

        // Instantiated first so the title becomes the first child of SpellList_GO, above the
        // families.
        GameObject go3 = Instantiate(PrefabManager.instance.Spellbook_Title_Prefab);
        go3.transform.SetParent(SpellList_GO.transform);

        if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
        {
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.PUNCH);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.AXESLAM);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.TAUNT);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.REND);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.RAGE_RUSH);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.STONESKIN);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.EXECUTE);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.MORTAL_STRIKE);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.SPELL_REFLECTION);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.LAST_STAND);
        }
        else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
        {
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.PUNCH_MAGE);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.FIREBOLT);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.CORRUPTION);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.ARCANE_BARRAGE);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.FIREBALL);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.FROST_NOVA);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.MANA_SHIELD);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.NETHER_SURGE);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.MOLTEN_ARMOR);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.FLAMESTRIKE);
        }
        else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
        {
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.PUNCH_PRIEST);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.REJUVENATION);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.HEAL);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.SMITE);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.FORTITUDE);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.SHADOW_PAIN);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.MASS_HEAL);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.MIND_BLAST);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.PURIFY);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.HOLY_NOVA);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.LAY_ON_HANDS);
            SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY.SERENITY);
        }

        // A value of 1 is the top of a vertical ScrollRect, so the list opens scrolled to its
        // first entry.
        ScrollRect_Spells.verticalNormalizedPosition = 1;
    }

	/// <summary>
	/// Creates one spellbook entry for a single spell type. The entry's owned quantity comes from
	/// SetupQuantityFromPlayfab, and it is added to SpellBookSpells so the deck methods can find it
	/// by type.
	/// </summary>
	void SpawnSpellItem(PrefabManager.SPELL_TYPE spellType, Transform parent)
	{
        Debug.Log("Co tady delam?");
        GameObject go = Instantiate(PrefabManager.instance.SpellbookSpellPrefab);
		HeroSpellSimple heroSpell = go.GetComponentInChildren<HeroSpellSimple>();
        heroSpell.HeroClass = PlayerManagerCM.instance.HeroType;
        heroSpell.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.SPELLBOOK_SPELL;
        heroSpell.SpellType = spellType;
        heroSpell.SetupQuantityFromPlayfab();
        go.gameObject.transform.SetParent(SpellList_GO.transform);
		go.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		SpellBookSpells.Add(heroSpell);
	}

    /// <summary>
    /// Instantiates one family entry and hands it the family's five tier types, which are resolved
    /// by name. It then parents the entry under SpellList_GO and records it in SpellBookFamilies.
    /// </summary>
    void SpawnSpellbookSpellFamily(PrefabManager.SPELL_FAMILY spellFamily)
    {
        GameObject go = Instantiate(PrefabManager.instance.SpellbookSpellPrefab);
        SpellBookFamily spellBookSpell = go.GetComponentInChildren<SpellBookFamily>();
        // Each tier is resolved separately, and a tier whose name is not in SPELL_TYPE arrives as
        // NONE.
        spellBookSpell.SetupSpells(
            (GetSpellFromFamilyByRarity(spellFamily, PrefabManager.RARITY.COMMON)),
            (GetSpellFromFamilyByRarity(spellFamily, PrefabManager.RARITY.UNCOMMON)),
            (GetSpellFromFamilyByRarity(spellFamily, PrefabManager.RARITY.RARE)),
            (GetSpellFromFamilyByRarity(spellFamily, PrefabManager.RARITY.EPIC)),
            (GetSpellFromFamilyByRarity(spellFamily, PrefabManager.RARITY.LEGENDARY))
            );
        go.gameObject.transform.SetParent(SpellList_GO.transform);
        go.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        SpellBookFamilies.Add(spellBookSpell);


        // Switches the important-spellbook indicator on when the family's task is done and the
        // player holds no copies of its common spell.
        if (spellBookSpell.Task_Objective.IsTaskDone() && spellBookSpell.Spell_Common.Quantity == 0)
        {
            GUIManagerCM.instance.Important_Spellbook.SetActive(true);
        }
    }
    #endregion

    #region SPELL_FUNCTIONS
    /// <summary>
    /// Builds the SPELL_TYPE name from the family name plus a rarity suffix and parses it back.
    /// FIREBOLT with RARE gives "FIREBOLT_RARE", and HEAL with COMMON stays "HEAL". This relies on
    /// family names matching the base spell-type names.
    /// </summary>
    PrefabManager.SPELL_TYPE GetSpellFromFamilyByRarity(PrefabManager.SPELL_FAMILY family, PrefabManager.RARITY rarity)
    {
        string rarityString = string.Empty;
        switch (rarity)
        {
            case PrefabManager.RARITY.COMMON:
                rarityString = string.Empty;
                break;
            case PrefabManager.RARITY.UNCOMMON:
                rarityString = "_UNCOMMON";
                break;
            case PrefabManager.RARITY.RARE:
                rarityString = "_RARE";
                break;
            case PrefabManager.RARITY.EPIC:
                rarityString = "_EPIC";
                break;
            case PrefabManager.RARITY.LEGENDARY:
                rarityString = "_LEGENDARY";
                break;
            // An unlisted rarity keeps the empty suffix, so it resolves like COMMON.
            default:
                break;
        }

        PrefabManager.SPELL_TYPE spellType;
        // Enum.Parse throws when the name is not defined. That case is caught, logged, and
        // answered with NONE.
        try
        {
            spellType = (PrefabManager.SPELL_TYPE)System.Enum.Parse(typeof(PrefabManager.SPELL_TYPE), family.ToString() + rarityString);
            return spellType;
        }
        catch (System.Exception)
        {
            Debug.LogWarning("SPELL NO FOUND in GoogleFu Entries? Please add the spell to GoogleFU spreadsheet!" + family.ToString() + " , " + rarity.ToString());
            spellType = PrefabManager.SPELL_TYPE.NONE;
            return spellType;
        }

    }

    /// <summary>
    /// Picks a uniform random spell type from the current class's list for the requested tier. The
    /// int overload of Random.Range excludes its upper bound, so the index runs from 0 to Count -
    /// 1.
    /// </summary>
    public PrefabManager.SPELL_TYPE GetRandomSpell(PrefabManager.RARITY rarity)
    {
        // When the player has learned no families, a common request returns the class's punch type
        // instead of indexing an empty list.
        if (CurrentHeroSpells_Common.Count == 0 && rarity == PrefabManager.RARITY.COMMON)
        {
            if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
            {
                return (PrefabManager.SPELL_TYPE.PUNCH);
            }
            else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
            {
                return (PrefabManager.SPELL_TYPE.PUNCH_MAGE);
            }
            else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
            {
                return (PrefabManager.SPELL_TYPE.PUNCH_PRIEST);
            }
        }
            if (rarity == PrefabManager.RARITY.COMMON)
            {
                return (CurrentHeroSpells_Common[Random.Range(0, CurrentHeroSpells_Common.Count)]);
            }
            else if (rarity == PrefabManager.RARITY.UNCOMMON)
            {
                return (CurrentHeroSpells_Uncommon[Random.Range(0, CurrentHeroSpells_Uncommon.Count)]);
            }
            else if (rarity == PrefabManager.RARITY.RARE)
            {
                return (CurrentHeroSpells_Rare[Random.Range(0, CurrentHeroSpells_Rare.Count)]);
            }
            else if (rarity == PrefabManager.RARITY.EPIC)
            {
                return (CurrentHeroSpells_Epic[Random.Range(0, CurrentHeroSpells_Epic.Count)]);
            }
            else if (rarity == PrefabManager.RARITY.LEGENDARY)
            {
                return (CurrentHeroSpells_Legendary[Random.Range(0, CurrentHeroSpells_Legendary.Count)]);
            }
        
        // Reached for a rarity outside the five tiers, and also when the common list is empty and
        // the hero type matches none of the three classes.
        return (CurrentHeroSpells_Common[Random.Range(0, CurrentHeroSpells_Common.Count)]);

    }

    /// <summary>
    /// Returns exactly amountOfSpellsToReturn types from one tier, in list order, padding with the
    /// last element. With common [A, B] and amount 4 the result is [A, B, B, B]. Only the common
    /// count is checked up front because every tier of a class has the same length.
    /// </summary>
    public List<PrefabManager.SPELL_TYPE> GetSpellsInOrder(PrefabManager.RARITY rarity, int amountOfSpellsToReturn)
    {
        List<PrefabManager.SPELL_TYPE> tempPossibleSpells = new List<PrefabManager.SPELL_TYPE>();

        // No learned families means every tier list is empty, so an empty list is returned.
        if (CurrentHeroSpells_Common.Count == 0)
        {
            Debug.Log("Nema zadny kouzlo nauceny!");
            return tempPossibleSpells;
        }

        if (rarity == PrefabManager.RARITY.COMMON)
        {
            for (int i = 0; i < amountOfSpellsToReturn; i++)
            {
                if (CurrentHeroSpells_Common.Count > i)
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Common[i]);
                }
                else
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Common[CurrentHeroSpells_Common.Count - 1]);
                }
            }
        }
        else if (rarity == PrefabManager.RARITY.UNCOMMON)
        {
            for (int i = 0; i < amountOfSpellsToReturn; i++)
            {
                if (CurrentHeroSpells_Uncommon.Count > i)
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Uncommon[i]);
                }
                else
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Uncommon[CurrentHeroSpells_Uncommon.Count - 1]);
                }
            }
        }
        else if (rarity == PrefabManager.RARITY.RARE)
        {
            for (int i = 0; i < amountOfSpellsToReturn; i++)
            {
                if (CurrentHeroSpells_Rare.Count > i)
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Rare[i]);
                }
                else
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Rare[CurrentHeroSpells_Rare.Count - 1]);
                }
            }
        }
        else if (rarity == PrefabManager.RARITY.EPIC)
        {
            for (int i = 0; i < amountOfSpellsToReturn; i++)
            {
                if (CurrentHeroSpells_Epic.Count > i)
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Epic[i]);
                }
                else
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Epic[CurrentHeroSpells_Epic.Count - 1]);
                }
            }
        }
        else if (rarity == PrefabManager.RARITY.LEGENDARY)
        {
            for (int i = 0; i < amountOfSpellsToReturn; i++)
            {
                if (CurrentHeroSpells_Legendary.Count > i)
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Legendary[i]);
                }
                else
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Legendary[CurrentHeroSpells_Legendary.Count - 1]);
                }
            }
        }
        else
        {
            for (int i = 0; i < amountOfSpellsToReturn; i++)
            {
                if (CurrentHeroSpells_Common.Count > i)
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Common[i]);
                }
                else
                {
                    tempPossibleSpells.Add(CurrentHeroSpells_Common[CurrentHeroSpells_Common.Count - 1]);
                }
            }
        }

        return (tempPossibleSpells);
    }

    /// <summary>
    /// Maps a spell type to the next tier up by rewriting its name. HEAL_UNCOMMON becomes
    /// HEAL_RARE, HEAL_EPIC becomes HEAL_LEGENDARY, and a bare HEAL becomes HEAL_UNCOMMON. Unlike
    /// GetSpellFromFamilyByRarity there is no catch, so a name missing from SPELL_TYPE makes
    /// Enum.Parse throw.
    /// </summary>
    public PrefabManager.SPELL_TYPE GetBetterRaritySpell(PrefabManager.SPELL_TYPE spellType)
    {
        if (spellType.ToString().Contains("_UNCOMMON"))
        {
            // Strips the 9 characters of "_UNCOMMON". For example, HEAL_UNCOMMON becomes HEAL
            // before "_RARE" is appended.
            string betterSpellType = spellType.ToString().Remove(spellType.ToString().Length - 9, 9);
            betterSpellType += "_RARE";
            Debug.Log(betterSpellType);
            return ((PrefabManager.SPELL_TYPE)System.Enum.Parse(typeof(PrefabManager.SPELL_TYPE), betterSpellType));
        }
        else if (spellType.ToString().Contains("_RARE"))
        {
            // "_RARE" and "_EPIC" are both 5 characters long, hence the 5 here and in the next
            // branch.
            string betterSpellType = spellType.ToString().Remove(spellType.ToString().Length - 5, 5);
            betterSpellType += "_EPIC";
            Debug.Log(betterSpellType);
            return ((PrefabManager.SPELL_TYPE)System.Enum.Parse(typeof(PrefabManager.SPELL_TYPE), betterSpellType));
        }
        else if (spellType.ToString().Contains("_EPIC"))
        {
            string betterSpellType = spellType.ToString().Remove(spellType.ToString().Length - 5, 5);
            betterSpellType += "_LEGENDARY";
            Debug.Log(betterSpellType);
            return ((PrefabManager.SPELL_TYPE)System.Enum.Parse(typeof(PrefabManager.SPELL_TYPE), betterSpellType));
        }
        else if (spellType.ToString().Contains("_LEGENDARY"))
        {
            // Legendary is the top tier, so there is nothing above it.
            return (PrefabManager.SPELL_TYPE.NONE);
        }
        else
        {
            // A name with none of the four suffixes is treated as common and gains "_UNCOMMON".
            string betterSpellType = spellType.ToString() + "_UNCOMMON";
            return ((PrefabManager.SPELL_TYPE)System.Enum.Parse(typeof(PrefabManager.SPELL_TYPE), betterSpellType));

        }
    }

    /// <summary>
    /// Grants amount copies of the next-tier version of spellType. The reward effect type is chosen
    /// from the upgraded spell's tier, the copies are added to the player, and the rewards effect
    /// is shown. For a legendary input the upgrade is NONE, which no tier list holds, so
    /// GetSpellRarity answers COMMON and the SPELL_COMMON branch runs.
    /// </summary>
    public void GiveBetterRaritySpell(PrefabManager.SPELL_TYPE spellType , int amount)
    {
        PrefabManager.SPELL_TYPE betterSpellType = GetBetterRaritySpell(spellType);
        Debug.Log("betterSpellType: " + betterSpellType.ToString());
        PrefabManager.RARITY rarity = GetSpellRarity(betterSpellType);
        Debug.Log("rarity: " + rarity.ToString());
        if (rarity == PrefabManager.RARITY.COMMON)
        {
            GUIManagerCM.instance.AddEffect(amount, EncounterReward.REWARD_TYPE.SPELL_COMMON, betterSpellType, PrefabManager.EQUIP_ID.NONE);
        }
        else if (rarity == PrefabManager.RARITY.UNCOMMON)
        {
            GUIManagerCM.instance.AddEffect(amount, EncounterReward.REWARD_TYPE.SPELL_UNCOMMON, betterSpellType, PrefabManager.EQUIP_ID.NONE);
        }
        else if (rarity == PrefabManager.RARITY.RARE)
        {
            GUIManagerCM.instance.AddEffect(amount, EncounterReward.REWARD_TYPE.SPELL_RARE, betterSpellType, PrefabManager.EQUIP_ID.NONE);
        }
        else if (rarity == PrefabManager.RARITY.EPIC)
        {
            GUIManagerCM.instance.AddEffect(amount, EncounterReward.REWARD_TYPE.SPELL_EPIC, betterSpellType, PrefabManager.EQUIP_ID.NONE);
        }
        else if (rarity == PrefabManager.RARITY.LEGENDARY)
        {
            GUIManagerCM.instance.AddEffect(amount, EncounterReward.REWARD_TYPE.SPELL_LEGENDARY, betterSpellType, PrefabManager.EQUIP_ID.NONE);
        }
        Debug.Log("betterSpellType: " + betterSpellType.ToString());
        PlayerManagerCM.instance.AddSpellToPlayer(betterSpellType, amount, true);
        GUIManagerCM.instance.ShowRewardsEffect();
    }

    /// <summary>
    /// Finds the tier by checking the current class's lists in order, common first. The lists hold
    /// only families the player owns, so any other type, including NONE, falls through to COMMON.
    /// </summary>
    public PrefabManager.RARITY GetSpellRarity(PrefabManager.SPELL_TYPE spellType)
    {
        if (CurrentHeroSpells_Common.Contains(spellType))
        {
            return PrefabManager.RARITY.COMMON;
        }
        else if (CurrentHeroSpells_Uncommon.Contains(spellType))
        {
            return PrefabManager.RARITY.UNCOMMON;
        }
        else if (CurrentHeroSpells_Rare.Contains(spellType))
        {
            return PrefabManager.RARITY.RARE;
        }
        else if (CurrentHeroSpells_Epic.Contains(spellType))
        {
            return PrefabManager.RARITY.EPIC;
        }
        else if (CurrentHeroSpells_Legendary.Contains(spellType))
        {
            return PrefabManager.RARITY.LEGENDARY;
        }
        return PrefabManager.RARITY.COMMON;
    }

    public void RemoveSpells(PrefabManager.SPELL_TYPE spellType, int amount)
    {
    }

    /// <summary>
    /// Fills the deck up to MAX_DECK_SIZE with the class's punch spell, one copy per call. With
    /// DeckSizeActual at 12, it makes three AddSpellToActiveSpellsList calls.
    /// </summary>
    public void CheckIfDeckIsFull()
    {
        Debug.Log("DeckSizeActual: " + DeckSizeActual);
        if (DeckSizeActual < SpellManager.MAX_DECK_SIZE)
        {
            HeroSpellSimple heroSpell = null;

            // Finds the punch entry that matches the current class; if several match, the last one
            // wins.
            foreach (HeroSpellSimple spell in SpellBookSpells)
            {
                if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
                {
                    if (spell.SpellType == PrefabManager.SPELL_TYPE.PUNCH)
                        heroSpell = spell;
                }
                else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
                {
                    if (spell.SpellType == PrefabManager.SPELL_TYPE.PUNCH_PRIEST)
                        heroSpell = spell;
                }
                else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
                {
                    if (spell.SpellType == PrefabManager.SPELL_TYPE.PUNCH_MAGE)
                        heroSpell = spell;
                }
            }

            // The shortfall is computed once, before the loop. Each call passes quantity 1 without
            // isInitCall, so each copy becomes its own active entry, spawns particles and stores
            // its own [type, 1] pair.
            int numberOfSpellsToAdd = SpellManager.MAX_DECK_SIZE - DeckSizeActual;
            Debug.Log("numberOfSpellsToAdd: " + numberOfSpellsToAdd + "Type: " + heroSpell.SpellName);
            for (int x = 0; x < numberOfSpellsToAdd; x++)
            {
                AddSpellToActiveSpellsList(heroSpell, 1);
            }
        }
    }

    /// <summary>
    /// Tops the deck up first, so the saved list already includes any punch copies added there. The
    /// save runs only while SpellbookIsDirty is true, and the flag is then reset.
    /// </summary>
    public void LeavingSpellbookScreen()
    {
        CheckIfDeckIsFull();
        if (SpellbookIsDirty)
        {
            // Each class saves under its own key, taking Items_string from that class's own active
            // list rather than from SpellsActive_Current.
            if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("SpellsActive_Warrior", PlayerManagerCM.instance.SpellsActive_Warrior.Items_string, false);
            }
            else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("SpellsActive_Mage", PlayerManagerCM.instance.SpellsActive_Mage.Items_string, false);
            }
            else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("SpellsActive_Priest", PlayerManagerCM.instance.SpellsActive_Priest.Items_string, false);
            }
            SpellbookIsDirty = false;
        }
    }

    /// <summary>
    /// A spell counts as owned when the player's current spellbook returns props for its int value,
    /// and as missing when it returns null. InitPossibleSpells calls this with base types only.
    /// </summary>
    public bool IsSpellInPlayersSpellbook(PrefabManager.SPELL_TYPE spellType)
    {
        List<ObscuredInt> tempProps = PlayerManagerCM.instance.SpellBook_Current.GetPropsForItem((int)spellType);

        if (tempProps != null)
            return true;
        else
            return false;

    }

    #endregion




}
