/*
 * Holds the scene's shared references to prefabs, sprites and scene objects in public fields that
 * Unity serializes, plus the enums the rest of the game uses to name stats, spells, heroes,
 * rarities, equipment and emotes. Other code reaches it through the static instance property,
 * which finds the component in the scene the first time it is read. Its methods turn enum values
 * into sprites, display names and colors, and instantiate prefabs for player statuses, hero cards
 * and buffs. They also build the character dolls that show a hero's equipped gear. Most lookups
 * are switches that fall back to null, "Unknown" or white for any value they do not list.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DragonBones;
using BrivaVia;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Networking;


/// <summary>
/// A MonoBehaviour, so it needs a scene object carrying it. The static instance property assumes
/// there is one such object; with several, the search below may return any of them.
/// </summary>
public class PrefabManager : MonoBehaviour
{
    /// <summary>
    /// Lazy accessor for the one PrefabManager in the scene. Methods here also read fields through
    /// it rather than through this, so they rely on the cached object and the current one being the
    /// same.
    /// </summary>
    public static PrefabManager instance
    {
        get
        {
            // Unity's FindObjectOfType returns null when no active PrefabManager exists, so the
            // search is tried again on every read until one is found. Unity's overloaded == also
            // treats a destroyed component as null, which sends a later read back to the search.
            if (_instance == null)
            {
                _instance = FindObjectOfType<PrefabManager>();
            }
            return _instance;
        }
    }
    #region Enums
    /// <summary>
    /// Stats start at 1 and no stat uses 0; NONE is -1. GetStatSprite maps each stat to a sprite,
    /// with CRIT_CHANCE drawn with the Luck sprite.
    /// </summary>
    public enum STAT_TYPE
    {
        NONE = -1,
        HEALTH = 1,
        MANA = 2,
        DEFENSE = 3,
        SPELL_POWER = 4,
        CRIT_CHANCE = 5,
        SPEED = 6,
        HAND_SIZE = 7

    }
    /// <summary>
    /// Classifies another hero relative to the viewer. ENEMY_MINION is 0, so a default int reads as
    /// an enemy minion, not as UNKNOWN.
    /// </summary>
    public enum HERO_RELATIONSHIP
    {
        UNKNOWN = -1,
        ENEMY_MINION = 0,
        ENEMY_HERO = 1,
        FRIENDLY_HERO = 2,
        FRIENDLY_MINION = 3,
    }
    /// <summary>
    /// The two sides of a fight, as the values of HeroCard.OWNER: ints, because HeroCard.Owner is an int.
    /// </summary>
    public static class TEAM_OWNER
    {
        public const int TEAM_1 = (int)HeroCard.OWNER.TEAM_TOP;
        public const int TEAM_2 = (int)HeroCard.OWNER.TEAM_BOTTOM;
    }
    /// <summary>
    /// Only STARTER has an explicit value; the rest count up from 0, so COMMON is 0, UNCOMMON 1,
    /// RARE 2, EPIC 3, LEGENDARY 4, MYTHICAL 5 and PRIMAL 6.
    /// </summary>
    public enum RARITY
    {
        STARTER = -1,
        COMMON,
        UNCOMMON,
        RARE,
        EPIC,
        LEGENDARY,
        MYTHICAL,
       PRIMAL
    }

    /// <summary>
    /// Token colors with explicit values 0 to 4.
    /// </summary>
    public enum TOKEN_TYPE
    {
        RED = 0,
        GREEN = 1,
        BLUE = 2,
        YELLOW = 3,
        PURPLE = 4,
    }

    /// <summary>
    /// Equipment slots. GetBodyPartName gives each one a display name, but the dolls below only
    /// apply the body, head, weapon and boots slots.
    /// </summary>
    public enum BODY_PART
    {
        WEAPON = 0,
        BODY = 1,
        HEAD = 2,
        BOOTS = 3,
        RING = 4,
        AMULET = 5
    }

    /// <summary>
    /// Each spell family takes a run of five values: the base name, then _UNCOMMON, _RARE, _EPIC
    /// and _LEGENDARY at base + 1 to base + 4. The offset matches the RARITY value of the same
    /// name, e.g. FIREBALL_EPIC is 400 + 3 and RARITY.EPIC is 3. The families sit in three ranges,
    /// starting at 2, 200 and 400.
    /// </summary>
    public enum SPELL_TYPE
    {
        NONE = -1,

        /// <summary>
        /// PUNCH is a single value with no rarity variants; it is followed by the first five-value
        /// run, which begins at 3.
        /// </summary>
        PUNCH = 2,

        AXESLAM = 3,
        AXESLAM_UNCOMMON = 4,
        AXESLAM_RARE = 5,
        AXESLAM_EPIC = 6,
        AXESLAM_LEGENDARY = 7,

        TAUNT = 8,
        TAUNT_UNCOMMON = 9,
        TAUNT_RARE = 10,
        TAUNT_EPIC = 11,
        TAUNT_LEGENDARY = 12,

        RAGE_RUSH = 13,
        RAGE_RUSH_UNCOMMON = 14,
        RAGE_RUSH_RARE = 15,
        RAGE_RUSH_EPIC = 16,
        RAGE_RUSH_LEGENDARY = 17,

        SPELL_REFLECTION = 18,
        SPELL_REFLECTION_UNCOMMON = 19,
        SPELL_REFLECTION_RARE = 20,
        SPELL_REFLECTION_EPIC = 21,
        SPELL_REFLECTION_LEGENDARY = 22,

        EXECUTE = 23,
        EXECUTE_UNCOMMON = 24,
        EXECUTE_RARE = 25,
        EXECUTE_EPIC = 26,
        EXECUTE_LEGENDARY = 27,

        LAST_STAND = 28,
        LAST_STAND_UNCOMMON = 29,
        LAST_STAND_RARE = 30,
        LAST_STAND_EPIC = 31,
        LAST_STAND_LEGENDARY = 32,

        REND = 33,
        REND_UNCOMMON = 34,
        REND_RARE = 35,
        REND_EPIC = 36,
        REND_LEGENDARY = 37,

        STONESKIN = 38,
        STONESKIN_UNCOMMON = 39,
        STONESKIN_RARE = 40,
        STONESKIN_EPIC = 41,
        STONESKIN_LEGENDARY = 42,

        MORTAL_STRIKE = 43,
        MORTAL_STRIKE_UNCOMMON = 44,
        MORTAL_STRIKE_RARE = 45,
        MORTAL_STRIKE_EPIC = 46,
        MORTAL_STRIKE_LEGENDARY = 47,


        /// <summary>
        /// The second range opens at 200 and holds runs of five up to SHADOW_PAIN_LEGENDARY at 254.
        /// </summary>
        HEAL = 200,
        HEAL_UNCOMMON = 201,
        HEAL_RARE = 202,
        HEAL_EPIC = 203,
        HEAL_LEGENDARY = 204,

        MASS_HEAL = 205,
        MASS_HEAL_UNCOMMON = 206,
        MASS_HEAL_RARE = 207,
        MASS_HEAL_EPIC = 208,
        MASS_HEAL_LEGENDARY = 209,

        MIND_BLAST = 210,
        MIND_BLAST_UNCOMMON = 211,
        MIND_BLAST_RARE = 212,
        MIND_BLAST_EPIC = 213,
        MIND_BLAST_LEGENDARY = 214,

        REJUVENATION = 215,
        REJUVENATION_UNCOMMON = 216,
        REJUVENATION_RARE = 217,
        REJUVENATION_EPIC = 218,
        REJUVENATION_LEGENDARY = 219,

        LAY_ON_HANDS = 220,
        LAY_ON_HANDS_UNCOMMON = 221,
        LAY_ON_HANDS_RARE = 222,
        LAY_ON_HANDS_EPIC = 223,
        LAY_ON_HANDS_LEGENDARY = 224,

        PURIFY = 225,
        PURIFY_UNCOMMON = 226,
        PURIFY_RARE = 227,
        PURIFY_EPIC = 228,
        PURIFY_LEGENDARY = 229,

        SMITE = 230,
        SMITE_UNCOMMON = 231,
        SMITE_RARE = 232,
        SMITE_EPIC = 233,
        SMITE_LEGENDARY = 234,

        HOLY_NOVA = 235,
        HOLY_NOVA_UNCOMMON = 236,
        HOLY_NOVA_RARE = 237,
        HOLY_NOVA_EPIC = 238,
        HOLY_NOVA_LEGENDARY = 239,

        FORTITUDE = 240,
        FORTITUDE_UNCOMMON = 241,
        FORTITUDE_RARE = 242,
        FORTITUDE_EPIC = 243,
        FORTITUDE_LEGENDARY = 244,

        SERENITY = 245,
        SERENITY_UNCOMMON = 246,
        SERENITY_RARE = 247,
        SERENITY_EPIC = 248,
        SERENITY_LEGENDARY = 249,

        SHADOW_PAIN = 250,
        SHADOW_PAIN_UNCOMMON = 251,
        SHADOW_PAIN_RARE = 252,
        SHADOW_PAIN_EPIC = 253,
        SHADOW_PAIN_LEGENDARY = 254,

        /// <summary>
        /// Closes the 200 range. PUNCH, PUNCH_PRIEST and PUNCH_MAGE share one sprite in
        /// GetSpellSprite.
        /// </summary>
        PUNCH_PRIEST = 255,

        /// <summary>
        /// The third range opens at 400. Gaps between the ranges leave room for new runs without
        /// renumbering existing ones.
        /// </summary>
        FIREBALL = 400,
        FIREBALL_UNCOMMON = 401,
        FIREBALL_RARE = 402,
        FIREBALL_EPIC = 403,
        FIREBALL_LEGENDARY = 404,

        FIREBOLT = 405,
        FIREBOLT_UNCOMMON = 406,
        FIREBOLT_RARE = 407,
        FIREBOLT_EPIC = 408,
        FIREBOLT_LEGENDARY = 409,

        CORRUPTION = 410,
        CORRUPTION_UNCOMMON = 411,
        CORRUPTION_RARE = 412,
        CORRUPTION_EPIC = 413,
        CORRUPTION_LEGENDARY = 414,

        NETHER_SURGE = 415,
        NETHER_SURGE_UNCOMMON = 416,
        NETHER_SURGE_RARE = 417,
        NETHER_SURGE_EPIC = 418,
        NETHER_SURGE_LEGENDARY = 419,

        FLAMESTRIKE = 420,
        FLAMESTRIKE_UNCOMMON = 421,
        FLAMESTRIKE_RARE = 422,
        FLAMESTRIKE_EPIC = 423,
        FLAMESTRIKE_LEGENDARY = 424,

        FROST_NOVA = 425,
        FROST_NOVA_UNCOMMON = 426,
        FROST_NOVA_RARE = 427,
        FROST_NOVA_EPIC = 428,
        FROST_NOVA_LEGENDARY = 429,

        MOLTEN_ARMOR = 430,
        MOLTEN_ARMOR_UNCOMMON = 431,
        MOLTEN_ARMOR_RARE = 432,
        MOLTEN_ARMOR_EPIC = 433,
        MOLTEN_ARMOR_LEGENDARY = 434,

        ARCANE_BARRAGE = 435,
        ARCANE_BARRAGE_UNCOMMON = 436,
        ARCANE_BARRAGE_RARE = 437,
        ARCANE_BARRAGE_EPIC = 438,
        ARCANE_BARRAGE_LEGENDARY = 439,

        MANA_SHIELD = 440,
        MANA_SHIELD_UNCOMMON = 441,
        MANA_SHIELD_RARE = 442,
        MANA_SHIELD_EPIC = 443,
        MANA_SHIELD_LEGENDARY = 444,

        /// <summary>
        /// Closes the 400 range, one past MANA_SHIELD_LEGENDARY at 444.
        /// </summary>
        PUNCH_MAGE = 445


    }
    /// <summary>
    /// One value per spell, ignoring rarity. The numbering follows its own order and does not line
    /// up with SPELL_TYPE: HEAL is 0 here but 200 there, FIREBALL is 1 here but 400 there.
    /// Converting between the two needs an explicit mapping, not arithmetic.
    /// </summary>
    public enum SPELL_FAMILY
    {
        NONE = -1,

        HEAL = 0,
        FIREBALL = 1,
        AXESLAM = 2,
        TAUNT = 3,
        MASS_HEAL = 4,
        FIREBOLT = 5,
        CORRUPTION = 6,
        RAGE_RUSH = 7,
        SPELL_REFLECTION = 8,
        EXECUTE = 9,
        LAST_STAND = 10,
        REND = 11,
        STONESKIN = 12,
        MORTAL_STRIKE = 13,
        NETHER_SURGE = 14,
        FLAMESTRIKE = 15,
        FROST_NOVA = 16,
        MOLTEN_ARMOR = 17,
        ARCANE_BARRAGE = 18,
        MANA_SHIELD = 19,
        REJUVENATION = 20,
        LAY_ON_HANDS = 21,
        PURIFY = 22,
        SMITE = 23,
        HOLY_NOVA = 24,
        FORTITUDE = 25,
        SERENITY = 26,
        SHADOW_PAIN = 27,
        PUNCH = 28,
        MIND_BLAST = 29,
        PUNCH_MAGE = 30,
        PUNCH_PRIEST = 31,
    }

    /// <summary>
    /// Hero and enemy kinds. MAGE, WARRIOR and PRIEST (0 to 2) are the classes that get dolls in
    /// this file. Values 3 to 15 have names in GetEnemyNameByID and placeholder prefabs in
    /// GetEnemyPlaceholder.
    /// </summary>
    public enum HERO_TYPE
    {
        NONE = -1,

        MAGE = 0,
        WARRIOR = 1,
        PRIEST = 2,
        SKELETON = 3,
        OGRE = 4,
        SKELETON_MAGE = 5,
        SKELETON_WARRIOR = 6,
        OGRE_BERSERKER = 7,
        /// <summary>
        /// The identifier is spelled KNIGHT_DEATHKNIGH, and every switch in this file refers to it
        /// by that exact spelling.
        /// </summary>
        KNIGHT_DEATHKNIGH = 8,
        OGRE_BUTCHER = 9,
        SKELETON_ARCHMAGE = 10,
        KNIGHT_DEATHLORD = 11,
        SKELETON_WARLORD = 12,
        OGRE_OVERLORD = 13,
        OGRE_EXECUTIONER = 14,
        SKELETON_NECROMANCER = 15,



        /// <summary>
        /// The boss values 16 to 18 have character prefab fields. They have no case in
        /// GetEnemyNameByID or GetEnemyPlaceholder, so those return "Unknow Guy" and null for them.
        /// </summary>
        BOSS_1_NORMAL = 16,
        BOSS_1_MEDIUM = 17,
        BOSS_1_HARD = 18,


    }
    /// <summary>
    /// Keys for the two properties an equipment entry carries: its config id and its level.
    /// </summary>
    public enum EQUIP_PROPS
    {
        EQUIP_CONFIG_ID = 0,
        LEVEL = 1,
    }
    /// <summary>
    /// Item ids are not grouped by slot or tier in numeric order. Tiers 1 and 2 mostly sit at 2 to
    /// 35, tiers 0 and 3 to 5 at 36 to 107, and WARRIOR_SWORD_1 and _2 were placed last at 108 and
    /// 109. Look items up by name, never by counting positions.
    /// </summary>
    public enum EQUIP_ID
    {
        NONE = -1,
        MAGE_STAFF_1 = 2,
        MAGE_STAFF_2 = 3,
        PRIEST_STAFF_1 = 4,
        PRIEST_STAFF_2 = 5,
        WARRIOR_ARMOR_1 = 6,
        WARRIOR_ARMOR_2 = 7,
        MAGE_ARMOR_1 = 8,
        MAGE_ARMOR_2 = 9, 
        PRIEST_ARMOR_1 = 10,
        PRIEST_ARMOR_2 = 11,
        WARRIOR_HELMET_1 = 12,
        WARRIOR_HELMET_2 = 13,
        MAGE_HELMET_1 =14,
        MAGE_HELMET_2 = 15,
        PRIEST_HELMET_1 = 16,
        PRIEST_HELMET_2 = 17,
        WARRIOR_BOOTS_1 = 18,
        WARRIOR_BOOTS_2 = 19,
        MAGE_BOOTS_1 = 20,
        MAGE_BOOTS_2 = 21,
        PRIEST_BOOTS_1 = 22,
        PRIEST_BOOTS_2 = 23,
        WARRIOR_RING_1 = 24,
        WARRIOR_RING_2 = 25,
        WARRIOR_AMULET_1 = 26,
        WARRIOR_AMULET_2 = 27,
        MAGE_RING_1 = 28,
        MAGE_RING_2 = 29,
        MAGE_AMULET_1 = 30,
        MAGE_AMULET_2 = 31,
        PRIEST_RING_1 = 32,
        PRIEST_RING_2 = 33,
        PRIEST_AMULET_1 = 34,
        PRIEST_AMULET_2 = 35,
        WARRIOR_RING_3 = 36,
        WARRIOR_HELMET_3 = 37,
        WARRIOR_AMULET_3 = 38,
        WARRIOR_BOOTS_3 = 39,
        WARRIOR_SWORD_3 = 40,
        WARRIOR_ARMOR_3 = 41,
        WARRIOR_RING_0 = 42,
        WARRIOR_HELMET_0 = 43,
        WARRIOR_AMULET_0 = 44,
        WARRIOR_BOOTS_0 = 45,
        WARRIOR_SWORD_0 = 46       ,
        WARRIOR_ARMOR_0 = 47,
        WARRIOR_RING_4 = 48,
        WARRIOR_HELMET_4 = 49,
        WARRIOR_AMULET_4 = 50,
        WARRIOR_BOOTS_4 = 51,
        WARRIOR_SWORD_4 = 52,
        WARRIOR_ARMOR_4 = 53,
        WARRIOR_RING_5 = 54,
        WARRIOR_HELMET_5 = 55,
        WARRIOR_AMULET_5 = 56,
        WARRIOR_BOOTS_5 = 57,
        WARRIOR_SWORD_5 = 58,
        WARRIOR_ARMOR_5 = 59,
        MAGE_RING_3 = 60,
        MAGE_HELMET_3 = 61,
        MAGE_AMULET_3 = 62,
        MAGE_BOOTS_3 = 63,
        MAGE_STAFF_3 = 64,
        MAGE_ARMOR_3 = 65,
        MAGE_RING_0 = 66,
        MAGE_HELMET_0 = 67,
        MAGE_AMULET_0 = 68,
        MAGE_BOOTS_0 = 69,
        MAGE_STAFF_0 = 70,
        MAGE_ARMOR_0 = 71,
        MAGE_RING_4=72,
        MAGE_HELMET_4 = 73,
        MAGE_AMULET_4 = 74,
        MAGE_BOOTS_4 = 75,
        MAGE_STAFF_4 = 76,
        MAGE_ARMOR_4 = 77,
        MAGE_RING_5 = 78,
        MAGE_HELMET_5 = 79,
        MAGE_AMULET_5 = 80,
        MAGE_BOOTS_5 = 81,
        MAGE_STAFF_5 = 82,
        MAGE_ARMOR_5 = 83,
        PRIEST_RING_3 = 84,
        PRIEST_HELMET_3 = 85,
        PRIEST_AMULET_3 = 86,
        PRIEST_BOOTS_3 = 87,
        PRIEST_STAFF_3 = 88,
        PRIEST_ARMOR_3 = 89,
        PRIEST_RING_0 = 90,
        PRIEST_HELMET_0 = 91,
        PRIEST_AMULET_0 = 92,
        PRIEST_BOOTS_0 = 93,
        PRIEST_STAFF_0 = 94,
        PRIEST_ARMOR_0 = 95,
        PRIEST_RING_4 = 96,
        PRIEST_HELMET_4 = 97,
        PRIEST_AMULET_4 = 98,
        PRIEST_BOOTS_4 = 99,
        PRIEST_STAFF_4 = 100,
        PRIEST_ARMOR_4 = 101,
        PRIEST_RING_5 = 102,
        PRIEST_HELMET_5 = 103,
        PRIEST_AMULET_5 = 104,
        PRIEST_BOOTS_5 = 105,
        PRIEST_STAFF_5 = 106,
        PRIEST_ARMOR_5 = 107,
        WARRIOR_SWORD_1 = 108,
        WARRIOR_SWORD_2 = 109
    }

    /// <summary>
    /// Emote kinds with implicit values 0 to 5, each paired with one of the Emote_*_Prefab fields
    /// below.
    /// </summary>
    public enum EMOJI
    {
        HI,
        HELP,
        GG,
        ATTACK,
        PROTECT,
        OOM
    }
    #endregion

    #region Emotes
    /// <summary>
    /// One prefab per EMOJI value, in the same order as the enum.
    /// </summary>
    public GameObject Emote_Hi_Prefab; 
    public GameObject Emote_Help_Prefab;
    public GameObject Emote_GG_Prefab;
    public GameObject Emote_Attack_Prefab;
    public GameObject Emote_Protect_Prefab;
    public GameObject Emote_OOM_Prefab;
    #endregion

    #region Prefabs
    /// <summary>
    /// Shared prefabs for board places, selection markers, spell visuals and hit, heal and time
    /// effects.
    /// </summary>
    public GameObject SpellPlacePrefab;
    public GameObject TokenPlacePrefab;
    public GameObject SelectionMarkerPrefab;
    public GameObject ChooseTarget_Text_Prefab;
    public GameObject DeadEffectPrefab;

    public GameObject FireballSpellPrefab;
    public GameObject HealSpellPrefab;
    public GameObject MeleeSpellPrefab;
    public GameObject TauntSpellPrefab;
    public GameObject TakeDamageEffect;
    public GameObject HealDamageEffect;
    public GameObject ReduceTimeEffect;
    #endregion
    #region Particles
    /// <summary>
    /// Particle prefabs for ongoing buff effects. ShadowPainBuff_Particle and SpellAdded_Particle
    /// are declared with the spell prefabs further down.
    /// </summary>
    public GameObject CorruptionBuff_Particle;
    public GameObject BleedBuff_Particle;
    public GameObject BurnBuff_Particle;
    #endregion
    #region SpellPrefabs
    /// <summary>
    /// Prefabs for individual spell visuals. The fields spelled "Prafab" are separate names, and
    /// any reference to them must use that spelling.
    /// </summary>
    public GameObject RendSpellPrefab;
    public GameObject StoneskinSpellPrefab;
    public GameObject LastStandSpellPrefab;
    public GameObject SpellReflectSpellPrefab;
    public GameObject ArcaneBarrageSpellPrafab;
    public GameObject FrostNovaSpellPrafab;
    public GameObject ManaShieldSpellPrafab;
    public GameObject MoltenArmorSpellPrafab;
    public GameObject PurifySpellPrafab;
    public GameObject SmiteSpellPrafab;
    public GameObject HolyNovaSpellPrafab;
    public GameObject ShadowPainBuff_Particle;
    public GameObject FlamestrikeSpellPrefab;
    public GameObject MortalStrikeSpellPrefab;
    public GameObject SpellAdded_Particle;
    #endregion
    #region Sprites

    /// <summary>
    /// Currency icons. GetVCSprite and GetRewardTypeSprite both return these, so one icon serves a
    /// currency wherever it appears.
    /// </summary>
    public Sprite Currency_Gold_Sprite;
    public Sprite Currency_Gems_Sprite;
    public Sprite Currency_Coal_Sprite;
    public Sprite Currency_Iron_Sprite;
    public Sprite Currency_Silver_Sprite;
    public Sprite Currency_Ruby_Sprite;

    /// <summary>
    /// Stat icons used by GetStatSprite. Stat_Luck_Sprite is the one shown for
    /// STAT_TYPE.CRIT_CHANCE.
    /// </summary>
    public Sprite Stat_Health_Sprite;
    public Sprite Stat_Mana_Sprite;
    public Sprite Stat_Defense_Sprite;
    public Sprite Stat_SpellPower_Sprite;
    public Sprite Stat_Luck_Sprite;
    public Sprite Stat_Speed_Sprite;
    public Sprite Stat_Handsize_Sprite;

    /// <summary>
    /// Equipment icons, one per class, slot and tier. Tiers run from 0 to 5, but the fields are
    /// declared in mixed order, so find them by name.
    /// </summary>
    public Sprite Mage_Weapon_1_Sprite;
    public Sprite Mage_Weapon_2_Sprite;
    public Sprite Mage_Head_1_Sprite;
        public Sprite Mage_Head_2_Sprite;
        public Sprite Mage_Boots_1_Sprite;
        public Sprite Mage_Boots_2_Sprite;
        public Sprite Mage_Body_1_Sprite;
        public Sprite Mage_Body_2_Sprite;
        public Sprite Mage_Ring_1_Sprite;
        public Sprite Mage_Ring_2_Sprite;
        public Sprite Mage_Amulet_1_Sprite;
        public Sprite Mage_Amulet_2_Sprite;
        public Sprite Warrior_Weapon_0_Sprite;
        public Sprite Warrior_Weapon_1_Sprite;
        public Sprite Warrior_Weapon_2_Sprite;
        public Sprite Warrior_Weapon_3_Sprite;
        public Sprite Warrior_Head_0_Sprite;
        public Sprite Warrior_Head_1_Sprite;
        public Sprite Warrior_Head_2_Sprite;
        public Sprite Warrior_Head_3_Sprite;
        public Sprite Warrior_Boots_0_Sprite;
        public Sprite Warrior_Boots_1_Sprite;
        public Sprite Warrior_Boots_2_Sprite;
        public Sprite Warrior_Boots_3_Sprite;
        public Sprite Warrior_Body_0_Sprite;
        public Sprite Warrior_Body_1_Sprite;
        public Sprite Warrior_Body_2_Sprite;
        public Sprite Warrior_Body_3_Sprite;
        public Sprite Warrior_Ring_0_Sprite;
        public Sprite Warrior_Ring_1_Sprite;
        public Sprite Warrior_Ring_2_Sprite;
        public Sprite Warrior_Ring_3_Sprite;
        public Sprite Warrior_Amulet_0_Sprite;
        public Sprite Warrior_Amulet_1_Sprite;
        public Sprite Warrior_Amulet_2_Sprite;
        public Sprite Warrior_Amulet_3_Sprite;
        public Sprite Warrior_Amulet_4_Sprite;
        public Sprite Warrior_Ring_4_Sprite;
        public Sprite Warrior_Body_4_Sprite;
        public Sprite Warrior_Boots_4_Sprite;
        public Sprite Warrior_Head_4_Sprite;
        public Sprite Warrior_Weapon_4_Sprite;
        public Sprite Warrior_Amulet_5_Sprite;
        public Sprite Warrior_Ring_5_Sprite;
        public Sprite Warrior_Body_5_Sprite;
        public Sprite Warrior_Boots_5_Sprite;
        public Sprite Warrior_Head_5_Sprite;
        public Sprite Warrior_Weapon_5_Sprite;

    public Sprite Priest_Weapon_1_Sprite;
    public Sprite Priest_Weapon_2_Sprite;
    public Sprite Priest_Head_1_Sprite;
        public Sprite Priest_Head_2_Sprite;
        public Sprite Priest_Boots_1_Sprite;
        public Sprite Priest_Boots_2_Sprite;
        public Sprite Priest_Body_1_Sprite;
        public Sprite Priest_Body_2_Sprite;
        public Sprite Priest_Ring_1_Sprite;
        public Sprite Priest_Ring_2_Sprite;
        public Sprite Priest_Amulet_1_Sprite;
        public Sprite Priest_Amulet_2_Sprite;

        public Sprite Mage_Amulet_3_Sprite;
        public Sprite Mage_Ring_3_Sprite;
        public Sprite Mage_Body_3_Sprite;
        public Sprite Mage_Boots_3_Sprite;
        public Sprite Mage_Head_3_Sprite;
        public Sprite Mage_Weapon_3_Sprite;
        public Sprite Mage_Amulet_4_Sprite;
        public Sprite Mage_Ring_4_Sprite;
        public Sprite Mage_Body_4_Sprite;
        public Sprite Mage_Boots_4_Sprite;
        public Sprite Mage_Head_4_Sprite;
        public Sprite Mage_Weapon_4_Sprite;
        public Sprite Mage_Amulet_5_Sprite;
        public Sprite Mage_Ring_5_Sprite;
        public Sprite Mage_Body_5_Sprite;
        public Sprite Mage_Boots_5_Sprite;
        public Sprite Mage_Head_5_Sprite;
        public Sprite Mage_Weapon_5_Sprite;
        public Sprite Mage_Amulet_0_Sprite;
        public Sprite Mage_Ring_0_Sprite;
        public Sprite Mage_Body_0_Sprite;
        public Sprite Mage_Boots_0_Sprite;
        public Sprite Mage_Head_0_Sprite;
        public Sprite Mage_Weapon_0_Sprite;

        public Sprite Priest_Amulet_3_Sprite;
        public Sprite Priest_Ring_3_Sprite;
        public Sprite Priest_Body_3_Sprite;
        public Sprite Priest_Boots_3_Sprite;
        public Sprite Priest_Head_3_Sprite;
        public Sprite Priest_Weapon_3_Sprite;
        public Sprite Priest_Amulet_4_Sprite;
        public Sprite Priest_Ring_4_Sprite;
        public Sprite Priest_Body_4_Sprite;
        public Sprite Priest_Boots_4_Sprite;
        public Sprite Priest_Head_4_Sprite;
        public Sprite Priest_Weapon_4_Sprite;
        public Sprite Priest_Amulet_5_Sprite;
        public Sprite Priest_Ring_5_Sprite;
        public Sprite Priest_Body_5_Sprite;
        public Sprite Priest_Boots_5_Sprite;
        public Sprite Priest_Head_5_Sprite;
        public Sprite Priest_Weapon_5_Sprite;
        public Sprite Priest_Amulet_0_Sprite;
        public Sprite Priest_Ring_0_Sprite;
        public Sprite Priest_Body_0_Sprite;
        public Sprite Priest_Boots_0_Sprite;
        public Sprite Priest_Head_0_Sprite;
        public Sprite Priest_Weapon_0_Sprite;



    /// <summary>
    /// Class status icons for the three playable classes.
    /// </summary>
    public Sprite Warrior_ClassStatus_Sprite;
    public Sprite Mage_ClassStatus_Sprite;
    public Sprite Priest_ClassStatus_Sprite;

    /// <summary>
    /// Spell icons, one per spell family. GetSpellSprite returns the same icon for all five rarity
    /// tiers of a family.
    /// </summary>
    public Sprite Spell_Heal_Sprite;
    public Sprite Spell_MassHeal_Sprite;
    public Sprite Spell_Fireball_Sprite;
    public Sprite Spell_AxeSlam_Sprite;
    public Sprite Spell_Taunt_Sprite;
    public Sprite Spell_Corruption_Sprite;
    public Sprite Spell_Firebolt_Sprite;
    public Sprite Spell_RageRush_Sprite;
    public Sprite Spell_SpellReflect_Sprite;
    public Sprite Spell_Execute_Sprite;
    public Sprite Spell_LastStand_Sprite;
    public Sprite Spell_Rend_Sprite;
    public Sprite Spell_Stoneskin_Sprite;
    public Sprite Spell_MortalStrike_Sprite;
    public Sprite Spell_NetherSurge_Sprite;
    public Sprite Spell_Flamestrike_Sprite;
    public Sprite Spell_FrostNova_Sprite;
    public Sprite Spell_MoltenArmor_Sprite;
    public Sprite Spell_ArcaneBarrage_Sprite;
    public Sprite Spell_ManaShield_Sprite;
    public Sprite Spell_Rejuvenation_Sprite;
    public Sprite Spell_LayOnHands_Sprite;
    public Sprite Spell_Purify_Sprite;
    public Sprite Spell_HolySmite_Sprite;
    public Sprite Spell_HolyNova_Sprite;
    public Sprite Spell_Fortitude_Sprite;
    public Sprite Spell_Serenity_Sprite;
    public Sprite Spell_ShadowPain_Sprite;
    public Sprite Spell_Punch_Sprite;
    public Sprite Spell_MindBlast_Sprite;

    /// <summary>
    /// Icons for buffs shown on heroes.
    /// </summary>
    public Sprite Buff_Corruption_Sprite;
    public Sprite Buff_Burn_Sprite;
    public Sprite Buff_Bleed_Sprite;
    public Sprite Buff_LastStand_Sprite;
    public Sprite Buff_NetherSurge_Sprite;
    public Sprite Buff_Freeze_Sprite;
    public Sprite Buff_MoltenArmor_Sprite;
    public Sprite Buff_ManaShield_Sprite;
    public Sprite Buff_Fortitude_Sprite;
    public Sprite Buff_Serenity_Sprite;
    public Sprite Buff_ShadowPain_Sprite;
    public Sprite Buff_LayOnHands_Sprite;
    #endregion
    #region MapObjects
    /// <summary>
    /// References to objects already in the scene rather than prefabs to instantiate.
    /// </summary>
    public GameObject EnemyFound_GO;
    public GameObject PlayerStatuses_GO;
    public GameObject TopCanvas;
    public HeroStatus MyHeroStatus;
    public HeroCard MyHeroCard;
    #endregion
    #region Characters
    /// <summary>
    /// Full character prefabs. The Warrior, Mage and Priest ones are instantiated as the dolls in
    /// SetupMMDoll and SetupProfileScreenDolls.
    /// </summary>
    public GameObject WarriorCharacter_Prefab;
    public GameObject PriestCharacter_Prefab;
    public GameObject MageCharacter_Prefab;
    public GameObject SkeletonCharacter_Prefab;
    public GameObject SkeletonWarriorCharacter_Prefab;
    public GameObject OgreCharacter_Prefab;
    public GameObject SkeletonMageCharacter_Prefab;
    public GameObject OgreBerserkerCharacter_Prefab;
    public GameObject DeathknightCharacter_Prefab;
    public GameObject OgreButcherCharacter_Prefab;
    public GameObject SkeletonArchmageCharacter_Prefab;
    public GameObject KnightDeathLordCharacter_Prefab;
    public GameObject SkeletonWarlordCharacter_Prefab;
    public GameObject OgreOverseerCharacter_Prefab;
    public GameObject SkeletonNecromancerCharacter_Prefab;
    public GameObject OgreExecutionerCharacter_Prefab;

    /// <summary>
    /// Placeholder prefabs returned by GetEnemyPlaceholder, one per non-boss enemy type.
    /// </summary>
    public GameObject Placeholder_Skeleton_Prefab;
    public GameObject Placeholder_SkeletonMage_Prefab;
    public GameObject Placeholder_SkeletonWarrior_Prefab;
    public GameObject Placeholder_Ogre_Prefab;
    public GameObject Placeholder_OgreBerserker_Prefab;
    public GameObject Placeholder_DeathKnight_Prefab;
    public GameObject Placeholder_Butcher_Prefab;
    public GameObject Placeholder_Archmage_Prefab;
    public GameObject Placeholder_KnightDeathLord_Prefab;
    public GameObject Placeholder_SkeletonWarlord_Prefab;
    public GameObject Placeholder_OgreOverseer_Prefab;
    public GameObject Placeholder_OgreExecutioner_Prefab;
    public GameObject Placeholder_SkeletonNecromancer_Prefab;
    ////BOSS

    public GameObject Boss1NormalCharacter_Prefab;
    public GameObject Boss1MediumCharacter_Prefab;
    public GameObject Boss1HardCharacter_Prefab;
    #endregion
    #region Prefabs
    /// <summary>
    /// UI and gameplay prefabs instantiated by other code. CreateGameObject is a general helper for
    /// instantiating any of them under a parent.
    /// </summary>
    public GameObject PickLock_Prefab;
    public GameObject RewardChest_Prefab;

    public GameObject PriceEntry_Prefab;
    public GameObject StatsEntry_Prefab;
    public GameObject StatsEntryTitle_Prefab;
    public GameObject PlayerStatusPrefab;
    public GameObject SpellSimplePrefab;
    public GameObject SpellbookSpellPrefab;
    public GameObject Spellbook_Title_Prefab;
    public GameObject TooltipPrefab;
    public GameObject TokenPrefab;
    public GameObject SpellPrefab;
    public GameObject HeroPrefab;
    public GameObject HeroBuff_Prefab;
    public GameObject EquipButton_Prefab;
    public GameObject ForgeItemPrefab;
    public GameObject ForgeSetEntryPrefab;
    public GameObject InspectPanel_Prefab;
    public GameObject MonsterHuntEntry_Prefab;
    public GameObject Screen_MonsterHunterPanel_Prefab;
    public GameObject Screen_Forge_Prefab;
    public GameObject Screen_Shop_Prefab;
    public GameObject Screen_Singleplayer_Prefab;
    public GameObject Screen_Bazaar_Prefab;
    public GameObject EncounterReward_Prefab;
    public GameObject ObjectivePrefab;
    #endregion
    /// <summary>
    /// Placeholder prefab for a player status entry, separate from PlayerStatusPrefab, which
    /// AddPlayerStatus instantiates.
    /// </summary>
    public GameObject PlayerStatus_Placeholder_Prefab;

    /// <summary>
    /// Parent for the doll built by SetupMMDoll. MM_Doll and MM_Doll_GO hold the current doll's
    /// component and object, and SetupMMDoll replaces both on every call.
    /// </summary>
    public GameObject DollPlace_MM_GO;
    public CharacterDoll MM_Doll;
    public GameObject MM_Doll_GO;
    /// <summary>
    /// Bazaar offers configured on this component. Start rewrites each entry's RewardID, so any
    /// RewardID set elsewhere before Start is replaced.
    /// </summary>
    public List<BazaarOfferData> BazarOffersData = new List<BazaarOfferData>();
    /// <summary>
    /// Custom .NET numeric format: thousands separators and no decimal places, so 1234567.8 formats
    /// as "1,234,568" under a culture that uses commas for grouping.
    /// </summary>
    public string myStringFormat = "#,##0"; 

    /// <summary>
    /// Numbers each bazaar offer by its position in the list, so after Start the offer at index 3
    /// has RewardID 3. Reordering the list changes the ids it hands out.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < instance.BazarOffersData.Count; i++)
        {
            instance.BazarOffersData[i].RewardID = i;
        }
    }
    void Update()
    {

    }

    public GameObject AddPlayerStatus()
    {
        GameObject go =Instantiate(PlayerStatusPrefab);
        // -1 is the same number as HERO_TYPE.NONE, so a new status starts with no hero type until
        // something assigns one. The object is returned unparented, and placing it is left to the
        // caller.
        go.GetComponent<HeroStatus>().NetworkheroType_INT = -1;
        return go;
    }
    /// <summary>
    /// Instantiates a buff object and writes its type, its owner's network id and the caster's
    /// spell power onto the HeroBuff component. NetworkInstanceId.Value is the raw unsigned id,
    /// which is what NetworkOwner_netID stores. The object is returned without a parent.
    /// </summary>
    public GameObject CreateBuffGO(int casterSpellPower, NetworkInstanceId owner, HeroBuff.BUFF_TYPE buffType)
    {
        GameObject go = Instantiate(HeroBuff_Prefab);
        // The enum is stored as its int value, so HeroBuff keeps the buff kind as a plain number.
        go.GetComponent<HeroBuff>().NetworkBuffType = (int)buffType;
        go.GetComponent<HeroBuff>().NetworkOwner_netID = owner.Value;
        go.GetComponent<HeroBuff>().CasterSpellPower = casterSpellPower;
        return go;
    }

    /// <summary>
    /// Instantiates a hero card from HeroPrefab and returns it without parenting or positioning it.
    /// </summary>
    public GameObject AddPlayer()
    {
        Debug.Log("Pridavam Hrace");
        GameObject go = Instantiate(instance.HeroPrefab);

        HeroCard card = go.GetComponent<HeroCard>();
        // The owner is fixed at 1 for every card created here, whatever the caller needs.
        // TEAM_OWNER takes its values from HeroCard.OWNER, so whether 1 matches one of its teams
        // depends on that enum.
        card.NetworkOwner = 1;
        return go;
    }

    /// <summary>
    /// Rebuilds the doll for the player's current class under DollPlace_MM_GO, then dresses it with
    /// that class's equipped body, head, weapon and boots. Each call destroys the previous doll
    /// first, so a change of class or gear shows up on the next call.
    /// </summary>
    public void SetupMMDoll()
    {
        // Clearing MM_Doll before destroying the old object makes the null checks in the switch
        // pass, so the branch for the current class always instantiates a fresh doll.
        if(MM_Doll_GO != null)
        {
            MM_Doll = null;
            Destroy(MM_Doll_GO);
        }
        // Only WARRIOR, MAGE and PRIEST have branches. The calls after the switch use MM_Doll,
        // which at that point holds only a doll built by one of these branches.
        switch (PlayerManagerCM.instance.HeroType)
        {
            case HERO_TYPE.WARRIOR:
                if(MM_Doll == null)
                {
                    MM_Doll_GO = Instantiate(WarriorCharacter_Prefab);
                    MM_Doll_GO.transform.SetParent(DollPlace_MM_GO.transform);
                    // 80 on x and y enlarges the character prefab inside the slot; z stays 1. The
                    // position is then zeroed so the doll sits at the slot's origin.
                    MM_Doll_GO.transform.localScale = new Vector3(80,80,1);
                    MM_Doll_GO.transform.localPosition = new Vector3(0, 0, 0);
                    MM_Doll = MM_Doll_GO.GetComponent<CharacterDoll>();
                }
                break;
            case HERO_TYPE.MAGE:
                if(MM_Doll == null)
                {
                    MM_Doll_GO = Instantiate(MageCharacter_Prefab);
                    MM_Doll_GO.transform.SetParent(DollPlace_MM_GO.transform);
                    MM_Doll_GO.transform.localScale = new Vector3(80, 80, 1);
                    MM_Doll_GO.transform.localPosition = new Vector3(0, 0, 0);
                    MM_Doll = MM_Doll_GO.GetComponent<CharacterDoll>();
                }
                break;
            case HERO_TYPE.PRIEST:
                if (MM_Doll == null)
                {
                    MM_Doll_GO = Instantiate(PriestCharacter_Prefab);
                    MM_Doll_GO.transform.SetParent(DollPlace_MM_GO.transform);
                    MM_Doll_GO.transform.localScale = new Vector3(80, 80, 1);
                    MM_Doll_GO.transform.localPosition = new Vector3(0, 0, 0);
                    MM_Doll = MM_Doll_GO.GetComponent<CharacterDoll>();
                }
                break;
        }
        // Only the body, head, weapon and boots appearances are applied; ring and amulet are not
        // passed to the doll.
        MM_Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Body((HERO_TYPE)PlayerManagerCM.instance.HeroType));
        MM_Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Head((HERO_TYPE)PlayerManagerCM.instance.HeroType));
        MM_Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Weapon((HERO_TYPE)PlayerManagerCM.instance.HeroType));
        MM_Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Boots((HERO_TYPE)PlayerManagerCM.instance.HeroType));
    }

    /// <summary>
    /// Ensures the character change window has one doll per class, creating each only when its
    /// reference is null, so repeated calls reuse existing dolls. It re-applies all four visible
    /// slots to every doll on each call, so calling it again refreshes the gear shown.
    /// </summary>
    public void SetupProfileScreenDolls()
    {
        // Each doll is parented to its own holder object in the window. The priest holder field is
        // named Doll_Pries_GO.
        if (GUIManagerCM.instance.CharacterChangeWindow.Doll_Warrior == null)
        {
            GameObject go = Instantiate(WarriorCharacter_Prefab);
            go.transform.SetParent(GUIManagerCM.instance.CharacterChangeWindow.Doll_Warrior_GO.transform);
            // 57 is a smaller scale than the 80 used in SetupMMDoll, to fit the profile window's
            // slots.
            go.transform.localScale = new Vector3(57, 57, 1);
            go.transform.localPosition = new Vector3(0, 0, 0);
            GUIManagerCM.instance.CharacterChangeWindow.Doll_Warrior = go.GetComponent<CharacterDoll>();
        }
        if (GUIManagerCM.instance.CharacterChangeWindow.Doll_Mage == null)
        {
            GameObject go = Instantiate(MageCharacter_Prefab);
            go.transform.SetParent(GUIManagerCM.instance.CharacterChangeWindow.Doll_Mage_GO.transform);
            go.transform.localScale = new Vector3(57, 57, 1);
            go.transform.localPosition = new Vector3(0, 0, 0);
            GUIManagerCM.instance.CharacterChangeWindow.Doll_Mage = go.GetComponent<CharacterDoll>();
        }
        if (GUIManagerCM.instance.CharacterChangeWindow.Doll_Priest == null)
        {
            GameObject go = Instantiate(PriestCharacter_Prefab);
            go.transform.SetParent(GUIManagerCM.instance.CharacterChangeWindow.Doll_Pries_GO.transform);
            go.transform.localScale = new Vector3(57, 57, 1);
            go.transform.localPosition = new Vector3(0, 0, 0);
            GUIManagerCM.instance.CharacterChangeWindow.Doll_Priest = go.GetComponent<CharacterDoll>();
        }
        // Each class's doll is dressed with that class's own equipment, not the currently selected
        // class's, so all three show their saved gear side by side.
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Warrior.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Body(HERO_TYPE.WARRIOR));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Warrior.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Head(HERO_TYPE.WARRIOR));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Warrior.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Weapon(HERO_TYPE.WARRIOR));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Warrior.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Boots(HERO_TYPE.WARRIOR));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Mage.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Body(HERO_TYPE.MAGE));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Mage.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Head(HERO_TYPE.MAGE));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Mage.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Weapon(HERO_TYPE.MAGE));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Mage.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Boots(HERO_TYPE.MAGE));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Priest.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Body(HERO_TYPE.PRIEST));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Priest.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Head(HERO_TYPE.PRIEST));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Priest.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Weapon(HERO_TYPE.PRIEST));
        GUIManagerCM.instance.CharacterChangeWindow.Doll_Priest.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Boots(HERO_TYPE.PRIEST));
    }

    /// <summary>
    /// Backing field for the instance property. It stays null until the property first finds a
    /// PrefabManager.
    /// </summary>
    private static PrefabManager _instance;

    /// <summary>
    /// Destroys every child of parent. Unity's Destroy defers removal until the end of the frame,
    /// so childCount and the indices stay fixed while the loop runs, and every child is visited
    /// once.
    /// </summary>
    public void DestroyAllChildren(Transform parent)
    {
            for (int i = 0; i < parent.childCount; i++)
            {
                Destroy(parent.GetChild(i).gameObject);
            }
    }

    /// <summary>
    /// Maps a spell to its icon: all five rarity tiers of a family share one sprite, e.g. HEAL_EPIC
    /// (203) returns Spell_Heal_Sprite, the same as HEAL (200). The three punch values share
    /// Spell_Punch_Sprite.
    /// </summary>
    public Sprite GetSpellSprite(SPELL_TYPE spellType)
    {
        switch (spellType)
        {
            // NONE and any value with no case return null, so callers that set an image from this
            // should expect an empty sprite.
            default:
                return null;
            case SPELL_TYPE.AXESLAM:
            case SPELL_TYPE.AXESLAM_UNCOMMON:
            case SPELL_TYPE.AXESLAM_RARE:
            case SPELL_TYPE.AXESLAM_EPIC:
            case SPELL_TYPE.AXESLAM_LEGENDARY:
                return Spell_AxeSlam_Sprite;
            case SPELL_TYPE.HEAL:
            case SPELL_TYPE.HEAL_UNCOMMON:
            case SPELL_TYPE.HEAL_RARE:
            case SPELL_TYPE.HEAL_EPIC:
            case SPELL_TYPE.HEAL_LEGENDARY:
                return Spell_Heal_Sprite;
            case SPELL_TYPE.ARCANE_BARRAGE:
            case SPELL_TYPE.ARCANE_BARRAGE_UNCOMMON:
            case SPELL_TYPE.ARCANE_BARRAGE_RARE:
            case SPELL_TYPE.ARCANE_BARRAGE_EPIC:
            case SPELL_TYPE.ARCANE_BARRAGE_LEGENDARY:
                return Spell_ArcaneBarrage_Sprite;
            case SPELL_TYPE.CORRUPTION:
            case SPELL_TYPE.CORRUPTION_UNCOMMON:
            case SPELL_TYPE.CORRUPTION_RARE:
            case SPELL_TYPE.CORRUPTION_EPIC:
            case SPELL_TYPE.CORRUPTION_LEGENDARY:
                return Spell_Corruption_Sprite;
            case SPELL_TYPE.LAY_ON_HANDS:
            case SPELL_TYPE.LAY_ON_HANDS_UNCOMMON:
            case SPELL_TYPE.LAY_ON_HANDS_RARE:
            case SPELL_TYPE.LAY_ON_HANDS_EPIC:
            case SPELL_TYPE.LAY_ON_HANDS_LEGENDARY:
                return Spell_LayOnHands_Sprite;
            case SPELL_TYPE.EXECUTE:
            case SPELL_TYPE.EXECUTE_UNCOMMON:
            case SPELL_TYPE.EXECUTE_RARE:
            case SPELL_TYPE.EXECUTE_EPIC:
            case SPELL_TYPE.EXECUTE_LEGENDARY:
                return Spell_Execute_Sprite;
            case SPELL_TYPE.FIREBALL:
            case SPELL_TYPE.FIREBALL_UNCOMMON:
            case SPELL_TYPE.FIREBALL_RARE:
            case SPELL_TYPE.FIREBALL_EPIC:
            case SPELL_TYPE.FIREBALL_LEGENDARY:
                return Spell_Fireball_Sprite;
            case SPELL_TYPE.FIREBOLT:
            case SPELL_TYPE.FIREBOLT_UNCOMMON:
            case SPELL_TYPE.FIREBOLT_RARE:
            case SPELL_TYPE.FIREBOLT_EPIC:
            case SPELL_TYPE.FIREBOLT_LEGENDARY:
                return Spell_Firebolt_Sprite;
            case SPELL_TYPE.FLAMESTRIKE:
            case SPELL_TYPE.FLAMESTRIKE_UNCOMMON:
            case SPELL_TYPE.FLAMESTRIKE_RARE:
            case SPELL_TYPE.FLAMESTRIKE_EPIC:
            case SPELL_TYPE.FLAMESTRIKE_LEGENDARY:
                return Spell_Flamestrike_Sprite;
            case SPELL_TYPE.FORTITUDE:
            case SPELL_TYPE.FORTITUDE_UNCOMMON:
            case SPELL_TYPE.FORTITUDE_RARE:
            case SPELL_TYPE.FORTITUDE_EPIC:
            case SPELL_TYPE.FORTITUDE_LEGENDARY:
                return Spell_Fortitude_Sprite;
            case SPELL_TYPE.FROST_NOVA:
            case SPELL_TYPE.FROST_NOVA_UNCOMMON:
            case SPELL_TYPE.FROST_NOVA_RARE:
            case SPELL_TYPE.FROST_NOVA_EPIC:
            case SPELL_TYPE.FROST_NOVA_LEGENDARY:
                return Spell_FrostNova_Sprite;
            case SPELL_TYPE.HOLY_NOVA:
            case SPELL_TYPE.HOLY_NOVA_UNCOMMON:
            case SPELL_TYPE.HOLY_NOVA_RARE:
            case SPELL_TYPE.HOLY_NOVA_EPIC:
            case SPELL_TYPE.HOLY_NOVA_LEGENDARY:
                return Spell_HolyNova_Sprite;
            case SPELL_TYPE.LAST_STAND:
            case SPELL_TYPE.LAST_STAND_UNCOMMON:
            case SPELL_TYPE.LAST_STAND_RARE:
            case SPELL_TYPE.LAST_STAND_EPIC:
            case SPELL_TYPE.LAST_STAND_LEGENDARY:
                return Spell_LastStand_Sprite;
            case SPELL_TYPE.MANA_SHIELD:
            case SPELL_TYPE.MANA_SHIELD_UNCOMMON:
            case SPELL_TYPE.MANA_SHIELD_RARE:
            case SPELL_TYPE.MANA_SHIELD_EPIC:
            case SPELL_TYPE.MANA_SHIELD_LEGENDARY:
                return Spell_ManaShield_Sprite;
            case SPELL_TYPE.MASS_HEAL:
            case SPELL_TYPE.MASS_HEAL_UNCOMMON:
            case SPELL_TYPE.MASS_HEAL_RARE:
            case SPELL_TYPE.MASS_HEAL_EPIC:
            case SPELL_TYPE.MASS_HEAL_LEGENDARY:
                return Spell_MassHeal_Sprite;
            case SPELL_TYPE.MOLTEN_ARMOR:
            case SPELL_TYPE.MOLTEN_ARMOR_UNCOMMON:
            case SPELL_TYPE.MOLTEN_ARMOR_RARE:
            case SPELL_TYPE.MOLTEN_ARMOR_EPIC:
            case SPELL_TYPE.MOLTEN_ARMOR_LEGENDARY:
                return Spell_MoltenArmor_Sprite;
            case SPELL_TYPE.MORTAL_STRIKE:
            case SPELL_TYPE.MORTAL_STRIKE_UNCOMMON:
            case SPELL_TYPE.MORTAL_STRIKE_RARE:
            case SPELL_TYPE.MORTAL_STRIKE_EPIC:
            case SPELL_TYPE.MORTAL_STRIKE_LEGENDARY:
                return Spell_MortalStrike_Sprite;
            case SPELL_TYPE.NETHER_SURGE:
            case SPELL_TYPE.NETHER_SURGE_UNCOMMON:
            case SPELL_TYPE.NETHER_SURGE_RARE:
            case SPELL_TYPE.NETHER_SURGE_EPIC:
            case SPELL_TYPE.NETHER_SURGE_LEGENDARY:
                return Spell_NetherSurge_Sprite;
            case SPELL_TYPE.RAGE_RUSH:
            case SPELL_TYPE.RAGE_RUSH_UNCOMMON:
            case SPELL_TYPE.RAGE_RUSH_RARE:
            case SPELL_TYPE.RAGE_RUSH_EPIC:
            case SPELL_TYPE.RAGE_RUSH_LEGENDARY:
                return Spell_RageRush_Sprite;
            case SPELL_TYPE.PURIFY:
            case SPELL_TYPE.PURIFY_UNCOMMON:
            case SPELL_TYPE.PURIFY_RARE:
            case SPELL_TYPE.PURIFY_EPIC:
            case SPELL_TYPE.PURIFY_LEGENDARY:
                return Spell_Purify_Sprite;
            case SPELL_TYPE.REJUVENATION:
            case SPELL_TYPE.REJUVENATION_UNCOMMON:
            case SPELL_TYPE.REJUVENATION_RARE:
            case SPELL_TYPE.REJUVENATION_EPIC:
            case SPELL_TYPE.REJUVENATION_LEGENDARY:
                return Spell_Rejuvenation_Sprite;
            case SPELL_TYPE.REND:
            case SPELL_TYPE.REND_UNCOMMON:
            case SPELL_TYPE.REND_RARE:
            case SPELL_TYPE.REND_EPIC:
            case SPELL_TYPE.REND_LEGENDARY:
                return Spell_Rend_Sprite;
            case SPELL_TYPE.SERENITY:
            case SPELL_TYPE.SERENITY_UNCOMMON:
            case SPELL_TYPE.SERENITY_RARE:
            case SPELL_TYPE.SERENITY_EPIC:
            case SPELL_TYPE.SERENITY_LEGENDARY:
                return Spell_Serenity_Sprite;
            case SPELL_TYPE.SHADOW_PAIN:
            case SPELL_TYPE.SHADOW_PAIN_UNCOMMON:
            case SPELL_TYPE.SHADOW_PAIN_RARE:
            case SPELL_TYPE.SHADOW_PAIN_EPIC:
            case SPELL_TYPE.SHADOW_PAIN_LEGENDARY:
                return Spell_ShadowPain_Sprite;
            case SPELL_TYPE.SMITE:
            case SPELL_TYPE.SMITE_UNCOMMON:
            case SPELL_TYPE.SMITE_RARE:
            case SPELL_TYPE.SMITE_EPIC:
            case SPELL_TYPE.SMITE_LEGENDARY:
                // The SMITE family is drawn with the field named Spell_HolySmite_Sprite.
                return Spell_HolySmite_Sprite;
            case SPELL_TYPE.SPELL_REFLECTION:
            case SPELL_TYPE.SPELL_REFLECTION_UNCOMMON:
            case SPELL_TYPE.SPELL_REFLECTION_RARE:
            case SPELL_TYPE.SPELL_REFLECTION_EPIC:
            case SPELL_TYPE.SPELL_REFLECTION_LEGENDARY:
                return Spell_SpellReflect_Sprite;
            case SPELL_TYPE.STONESKIN:
            case SPELL_TYPE.STONESKIN_UNCOMMON:
            case SPELL_TYPE.STONESKIN_RARE:
            case SPELL_TYPE.STONESKIN_EPIC:
            case SPELL_TYPE.STONESKIN_LEGENDARY:
                return Spell_Stoneskin_Sprite;
            case SPELL_TYPE.TAUNT:
            case SPELL_TYPE.TAUNT_UNCOMMON:
            case SPELL_TYPE.TAUNT_RARE:
            case SPELL_TYPE.TAUNT_EPIC:
            case SPELL_TYPE.TAUNT_LEGENDARY:
                return Spell_Taunt_Sprite;
            case SPELL_TYPE.MIND_BLAST:
            case SPELL_TYPE.MIND_BLAST_UNCOMMON:
            case SPELL_TYPE.MIND_BLAST_RARE:
            case SPELL_TYPE.MIND_BLAST_EPIC:
            case SPELL_TYPE.MIND_BLAST_LEGENDARY:
                return Spell_MindBlast_Sprite;
            case SPELL_TYPE.PUNCH_PRIEST:
            case SPELL_TYPE.PUNCH:
            case SPELL_TYPE.PUNCH_MAGE:
                return Spell_Punch_Sprite;

        }
    }

    /// <summary>
    /// Display names for rarities. STARTER and PRIMAL have no case and read as "Unknown", as does
    /// any int cast to RARITY outside the enum.
    /// </summary>
    public string GetRarityName(RARITY rarity)
    {
        switch (rarity)
        {
            case RARITY.COMMON:
                return "Common";
            case RARITY.UNCOMMON:
                return "Uncommon";
            case RARITY.RARE:
                return "Rare";
            case RARITY.EPIC:
                return "Epic";
            case RARITY.LEGENDARY:
                return "Legendary";
            case RARITY.MYTHICAL:
                return "Myhical";
            default:
                return "Unknown";
        }
        
    }

    /// <summary>
    /// Display names for equipment slots. BODY_PART covers exactly these six values, so "Unknown"
    /// appears only for an int cast outside 0 to 5.
    /// </summary>
    public string GetBodyPartName(BODY_PART bodyPart)
    {
        switch(bodyPart)
        {
            default:
                return "Unknown";
            case BODY_PART.BODY:
                return "Body";
            case BODY_PART.BOOTS:
                return "Boots";
            case BODY_PART.AMULET:
                return "Amulet";
            case BODY_PART.HEAD:
                return "Head";
            case BODY_PART.RING:
                return "Ring";
            case BODY_PART.WEAPON:
                return "Weapon";
        }
    }

    /// <summary>
    /// Names only the five chest reward types. Every other REWARD_TYPE, including the currency
    /// rewards, reads as "Unknown".
    /// </summary>
    public string GetChestName(EncounterReward.REWARD_TYPE chestType)
    {
        switch (chestType)
        {
            default:
                return "Unknown";
            case EncounterReward.REWARD_TYPE.CHEST_WOODEN:
                return "Wooden Chest";
            case EncounterReward.REWARD_TYPE.CHEST_IRON:
                return "Iron Chest";
            case EncounterReward.REWARD_TYPE.CHEST_SILVER:
                return "Silver Chest";
            case EncounterReward.REWARD_TYPE.CHEST_GOLD:
                return "Gold Chest";
            case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL:
                return "Mythril Chest";

        }
    }
    /// <summary>
    /// Returns the rarity's tint with alpha 128 (about 0.5) by default, or 255 (fully opaque) when
    /// fullOpacity is true. For example, RARE gives (95, 95, 201, 128) unless full opacity is asked
    /// for.
    /// </summary>
    public Color GetColorByRarity(RARITY rarity, bool fullOpacity = false)
    {
        byte opacity;
        if(fullOpacity == true)
        {
            opacity = 255;
        }else { opacity = 128; }
        switch (rarity)
        {

            // STARTER is the only rarity below COMMON and gets a mid grey, so starter items stand
            // apart from common white ones.
            case RARITY.STARTER:
                return new Color32(128, 128, 128, opacity);
            case RARITY.COMMON:
                return new Color32(255, 255, 255, opacity);
            case RARITY.UNCOMMON:
                return new Color32(117, 201, 95, opacity);
            case RARITY.RARE:
                return new Color32(95, 95, 201, opacity);
            case RARITY.EPIC:
                return new Color32(185, 51, 222, opacity);
            case RARITY.LEGENDARY:
                return new Color32(255, 149, 0, opacity);
            case RARITY.MYTHICAL:
                return new Color32(222, 51, 51, opacity);
            // PRIMAL and any unlisted value get Color.white, which is fully opaque whatever
            // fullOpacity says.
            default:
                return Color.white;
        }
    }

    /// <summary>
    /// Returns the icon for a currency type. Any type without a case returns null.
    /// </summary>
    public Sprite GetVCSprite(CurrencyManager.CURRENCY_TYPE currentyType)
    {
        switch(currentyType)
        {
            default:
                return null;
            case CurrencyManager.CURRENCY_TYPE.GOLD:
                return instance.Currency_Gold_Sprite;
            case CurrencyManager.CURRENCY_TYPE.GEMS:
                return instance.Currency_Gems_Sprite;
            case CurrencyManager.CURRENCY_TYPE.COAL:
                return instance.Currency_Coal_Sprite;
            case CurrencyManager.CURRENCY_TYPE.IRON:
                return instance.Currency_Iron_Sprite;
            case CurrencyManager.CURRENCY_TYPE.SILVER:
                return instance.Currency_Silver_Sprite;
            case CurrencyManager.CURRENCY_TYPE.RUBY:
                return instance.Currency_Ruby_Sprite;
        }
    }

    /// <summary>
    /// Handles only the currency rewards, returning the same icons as GetVCSprite. Every other
    /// reward type, chests included, logs a warning and returns null.
    /// </summary>
    public Sprite GetRewardTypeSprite(EncounterReward.REWARD_TYPE rewardType)
    {
        switch (rewardType)
        {
            default:
                Debug.LogWarning("REWARD TYPE NOT SUPPORTED PLEASE ADD THIS ONE");
                return null;
            case EncounterReward.REWARD_TYPE.VC_GOLD:
                return instance.Currency_Gold_Sprite;
            case EncounterReward.REWARD_TYPE.VC_GEMS:
                return instance.Currency_Gems_Sprite;
            case EncounterReward.REWARD_TYPE.VC_COAL:
                return instance.Currency_Coal_Sprite;
            case EncounterReward.REWARD_TYPE.VC_IRON:
                return instance.Currency_Iron_Sprite;
            case EncounterReward.REWARD_TYPE.VC_SILVER:
                return instance.Currency_Silver_Sprite;
            case EncounterReward.REWARD_TYPE.VC_RUBY:
                return instance.Currency_Ruby_Sprite;
        }
    }

    /// <summary>
    /// Returns the icon for a stat. NONE and any other unlisted value return null.
    /// </summary>
    public Sprite GetStatSprite(STAT_TYPE statType)
    {
        switch (statType)
        {
            default:
                return null;
            case STAT_TYPE.HEALTH:
                return instance.Stat_Health_Sprite;
            case STAT_TYPE.MANA:
                return instance.Stat_Mana_Sprite;
            case STAT_TYPE.DEFENSE:
                return instance.Stat_Defense_Sprite;
            case STAT_TYPE.SPELL_POWER:
                return instance.Stat_SpellPower_Sprite;
            case STAT_TYPE.SPEED:
                return instance.Stat_Speed_Sprite;
            case STAT_TYPE.CRIT_CHANCE:
                return instance.Stat_Luck_Sprite;
            case STAT_TYPE.HAND_SIZE:
                return instance.Stat_Handsize_Sprite;
        }
    }

    /// <summary>
    /// Treats probability as a fraction from 0 to 1 and compares a whole-number roll against it
    /// scaled to 0 to 100.
    /// </summary>
    public bool RollDice(float probability)
    {
        // The threshold stays a float, so fractional percentages such as 0.255 give 25.5.
        float where = 100 * probability;
        // With two int arguments, Random.Range returns an int from 0 to 99, since the upper bound
        // is exclusive, then widened to float. For probability 0.25 the threshold is 25, and rolls
        // 0 to 25 succeed: 26 of the 100 possible values.
        float roll = UnityEngine.Random.Range(0, 100);
        // With probability 1 the threshold is 100, above every possible roll, so the result is
        // always true.
        if(roll <= where)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Display names for enemy types 3 to 15. The playable classes, NONE and the bosses have no
    /// case.
    /// </summary>
    public string GetEnemyNameByID(HERO_TYPE heroType)
    {
        switch (heroType)
        {
            case HERO_TYPE.KNIGHT_DEATHKNIGH:
                return "Dark Knight";
            case HERO_TYPE.KNIGHT_DEATHLORD:
                return "Death Lord";
            case HERO_TYPE.SKELETON:
                return "Skeleton";
            case HERO_TYPE.SKELETON_ARCHMAGE:
                return "Archmage";
            case HERO_TYPE.SKELETON_MAGE:
                return "Skeleton Mage";
            case HERO_TYPE.SKELETON_WARRIOR:
                return "Skeleton Warrior";
            case HERO_TYPE.SKELETON_WARLORD:
                return "Skeleton Warlord";
            case HERO_TYPE.SKELETON_NECROMANCER:
                return "Necromancer";
            case HERO_TYPE.OGRE:
                return "Ogre";
            case HERO_TYPE.OGRE_BERSERKER:
                return "Berserker";
            case HERO_TYPE.OGRE_BUTCHER:
                return "Butcher";
            case HERO_TYPE.OGRE_EXECUTIONER:
                return "Executioner";
            case HERO_TYPE.OGRE_OVERLORD:
                return "Overlord";
        }
        // The fallback returned for every hero type without a case above.
        return "Unknow Guy";
    }


    /// <summary>
    /// Instantiates a prefab under parent and resets its local scale to 1.
    /// </summary>
    public GameObject CreateGameObject(GameObject goToCreate, Transform parent)
    {
        GameObject go = Instantiate(goToCreate);
        go.transform.SetParent(parent);
        // SetParent keeps world position by default, which changes local scale to preserve the
        // world size. Resetting it to 1 makes the object take the parent's scale instead. Position
        // and rotation are not reset.
        go.transform.localScale = new Vector3(1, 1, 1);
        return go;
    }

    /// <summary>
    /// Maps each enemy type 3 to 15 to its placeholder prefab, read through the instance property.
    /// </summary>
    public GameObject GetEnemyPlaceholder(HERO_TYPE enemy)
    {
        switch (enemy)
        {
            case HERO_TYPE.SKELETON:
                return instance.Placeholder_Skeleton_Prefab;
            case HERO_TYPE.SKELETON_MAGE:
                return instance.Placeholder_SkeletonMage_Prefab;
            case HERO_TYPE.OGRE:
                return instance.Placeholder_Ogre_Prefab;
            case HERO_TYPE.OGRE_BERSERKER:
                return instance.Placeholder_OgreBerserker_Prefab;
            case HERO_TYPE.SKELETON_WARRIOR:
                return instance.Placeholder_SkeletonWarrior_Prefab;
            case HERO_TYPE.KNIGHT_DEATHKNIGH:
                return instance.Placeholder_DeathKnight_Prefab;
            case HERO_TYPE.OGRE_BUTCHER:
                return instance.Placeholder_Butcher_Prefab;
            case HERO_TYPE.SKELETON_ARCHMAGE:
                return instance.Placeholder_Archmage_Prefab;
            case HERO_TYPE.SKELETON_WARLORD:
                return instance.Placeholder_SkeletonWarlord_Prefab;
            case HERO_TYPE.SKELETON_NECROMANCER:
                return instance.Placeholder_SkeletonNecromancer_Prefab;
            case HERO_TYPE.OGRE_OVERLORD:
                // OGRE_OVERLORD uses the field named Placeholder_OgreOverseer_Prefab, the same
                // pairing as OgreOverseerCharacter_Prefab among the character prefabs.
                return instance.Placeholder_OgreOverseer_Prefab;
            case HERO_TYPE.KNIGHT_DEATHLORD:
                return instance.Placeholder_KnightDeathLord_Prefab;
            case HERO_TYPE.OGRE_EXECUTIONER:
                return instance.Placeholder_OgreExecutioner_Prefab;
        }
        // NONE, the playable classes and the boss types have no placeholder and return null.
        return null;
    }
}
