/*
 * Builds a fixed table of 148 spell rows, spanning WARRIOR, MAGE and PRIEST in the third column,
 * and serves it as one shared object. The private constructor appends rows in the same order as
 * the rowIds enum and the rowNames array, so a row's list position, its enum value and its name
 * line up. Instance hands out the single object, which the nested class creates the first time its
 * static field is read. Four lookups turn either an enum value or its name into a list index and
 * return that row; name lookups log and return null when the text can't be resolved.
 */
using Google2u;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Sealed, with a private constructor, so code outside this class can't call new Spells(); the
	/// object built through Instance is the one table in use.
	/// </summary>
	public sealed class Spells : IGoogle2uDB
	{
		/// <summary>
		/// Row storage indexed by position: Rows[i] must be the row for (rowIds)i, because each of
		/// the four lookups casts the enum to int and indexes this list directly. The list is
		/// public and mutable, so inserting, removing or reordering an entry after construction
		/// shifts later indices. For example, FIREBOLT is index 51; one row inserted before it
		/// would make GetRow(rowIds.FIREBOLT) return whatever then sits at 51.
		/// </summary>
		public List<SpellsRow> Rows = new List<SpellsRow>();
		/// <summary>
		/// Names of all 148 rows in list order, spelled exactly as the rowIds members, so
		/// rowNames[i] names Rows[i]: rowNames[0] is "PUNCH" and rowNames[51] is "FIREBOLT". The
		/// lookups here parse the enum and don't search this array, so nothing in the code checks
		/// that it stays in step; keep it aligned by hand.
		/// </summary>
		public string[] rowNames = new string[]
		{
			"PUNCH",
			"AXESLAM",
			"AXESLAM_UNCOMMON",
			"AXESLAM_RARE",
			"AXESLAM_EPIC",
			"AXESLAM_LEGENDARY",
			"TAUNT",
			"TAUNT_UNCOMMON",
			"TAUNT_RARE",
			"TAUNT_EPIC",
			"TAUNT_LEGENDARY",
			"RAGE_RUSH",
			"RAGE_RUSH_UNCOMMON",
			"RAGE_RUSH_RARE",
			"RAGE_RUSH_EPIC",
			"RAGE_RUSH_LEGENDARY",
			"SPELL_REFLECTION",
			"SPELL_REFLECTION_UNCOMMON",
			"SPELL_REFLECTION_RARE",
			"SPELL_REFLECTION_EPIC",
			"SPELL_REFLECTION_LEGENDARY",
			"EXECUTE",
			"EXECUTE_UNCOMMON",
			"EXECUTE_RARE",
			"EXECUTE_EPIC",
			"EXECUTE_LEGENDARY",
			"LAST_STAND",
			"LAST_STAND_UNCOMMON",
			"LAST_STAND_RARE",
			"LAST_STAND_EPIC",
			"LAST_STAND_LEGENDARY",
			"REND",
			"REND_UNCOMMON",
			"REND_RARE",
			"REND_EPIC",
			"REND_LEGENDARY",
			"MORTAL_STRIKE",
			"MORTAL_STRIKE_UNCOMMON",
			"MORTAL_STRIKE_RARE",
			"MORTAL_STRIKE_EPIC",
			"MORTAL_STRIKE_LEGENDARY",
			"STONESKIN",
			"STONESKIN_UNCOMMON",
			"STONESKIN_RARE",
			"STONESKIN_EPIC",
			"STONESKIN_LEGENDARY",
			"CORRUPTION",
			"CORRUPTION_UNCOMMON",
			"CORRUPTION_RARE",
			"CORRUPTION_EPIC",
			"CORRUPTION_LEGENDARY",
			"FIREBOLT",
			"FIREBOLT_UNCOMMON",
			"FIREBOLT_RARE",
			"FIREBOLT_EPIC",
			"FIREBOLT_LEGENDARY",
			"FIREBALL",
			"FIREBALL_UNCOMMON",
			"FIREBALL_RARE",
			"FIREBALL_EPIC",
			"FIREBALL_LEGENDARY",
			"NETHER_SURGE",
			"NETHER_SURGE_UNCOMMON",
			"NETHER_SURGE_RARE",
			"NETHER_SURGE_EPIC",
			"NETHER_SURGE_LEGENDARY",
			"FLAMESTRIKE",
			"FLAMESTRIKE_UNCOMMON",
			"FLAMESTRIKE_RARE",
			"FLAMESTRIKE_EPIC",
			"FLAMESTRIKE_LEGENDARY",
			"FROST_NOVA",
			"FROST_NOVA_UNCOMMON",
			"FROST_NOVA_RARE",
			"FROST_NOVA_EPIC",
			"FROST_NOVA_LEGENDARY",
			"MOLTEN_ARMOR",
			"MOLTEN_ARMOR_UNCOMMON",
			"MOLTEN_ARMOR_RARE",
			"MOLTEN_ARMOR_EPIC",
			"MOLTEN_ARMOR_LEGENDARY",
			"MANA_SHIELD",
			"MANA_SHIELD_UNCOMMON",
			"MANA_SHIELD_RARE",
			"MANA_SHIELD_EPIC",
			"MANA_SHIELD_LEGENDARY",
			"ARCANE_BARRAGE",
			"ARCANE_BARRAGE_UNCOMMON",
			"ARCANE_BARRAGE_RARE",
			"ARCANE_BARRAGE_EPIC",
			"ARCANE_BARRAGE_LEGENDARY",
			"PUNCH_MAGE",
			"PUNCH_PRIEST",
			"REJUVENATION",
			"REJUVENATION_UNCOMMON",
			"REJUVENATION_RARE",
			"REJUVENATION_EPIC",
			"REJUVENATION_LEGENDARY",
			"HEAL",
			"HEAL_UNCOMMON",
			"HEAL_RARE",
			"HEAL_EPIC",
			"HEAL_LEGENDARY",
			"MASS_HEAL",
			"MASS_HEAL_UNCOMMON",
			"MASS_HEAL_RARE",
			"MASS_HEAL_EPIC",
			"MASS_HEAL_LEGENDARY",
			"LAY_ON_HANDS",
			"LAY_ON_HANDS_UNCOMMON",
			"LAY_ON_HANDS_RARE",
			"LAY_ON_HANDS_EPIC",
			"LAY_ON_HANDS_LEGENDARY",
			"PURIFY",
			"PURIFY_UNCOMMON",
			"PURIFY_RARE",
			"PURIFY_EPIC",
			"PURIFY_LEGENDARY",
			"SMITE",
			"SMITE_UNCOMMON",
			"SMITE_RARE",
			"SMITE_EPIC",
			"SMITE_LEGENDARY",
			"HOLY_NOVA",
			"HOLY_NOVA_UNCOMMON",
			"HOLY_NOVA_RARE",
			"HOLY_NOVA_EPIC",
			"HOLY_NOVA_LEGENDARY",
			"FORTITUDE",
			"FORTITUDE_UNCOMMON",
			"FORTITUDE_RARE",
			"FORTITUDE_EPIC",
			"FORTITUDE_LEGENDARY",
			"SHADOW_PAIN",
			"SHADOW_PAIN_UNCOMMON",
			"SHADOW_PAIN_RARE",
			"SHADOW_PAIN_EPIC",
			"SHADOW_PAIN_LEGENDARY",
			"MIND_BLAST",
			"MIND_BLAST_UNCOMMON",
			"MIND_BLAST_RARE",
			"MIND_BLAST_EPIC",
			"MIND_BLAST_LEGENDARY",
			"SERENITY",
			"SERENITY_UNCOMMON",
			"SERENITY_RARE",
			"SERENITY_EPIC",
			"SERENITY_LEGENDARY"
		};
		/// <summary>
		/// Members are numbered implicitly from 0 in declaration order, so each value is its row's
		/// index in Rows: PUNCH is 0, AXESLAM 1, the FIREBOLT tiers 51 to 55 and SERENITY_LEGENDARY
		/// 147. A new member must sit at the same position as its row in the constructor and its
		/// name in rowNames, or names and indices stop agreeing.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// Value 0, a single-tier member; most spells instead come as five consecutive members
			/// ending in nothing, _UNCOMMON, _RARE, _EPIC and _LEGENDARY.
			/// </summary>
			PUNCH,
			/// <summary>
			/// Opens the first five-member tier group, values 1 to 5. In every group the tiers run
			/// in the same order, so a tier's value is the base member's value plus 0 for COMMON up
			/// to 4 for LEGENDARY.
			/// </summary>
			AXESLAM,
			AXESLAM_UNCOMMON,
			AXESLAM_RARE,
			AXESLAM_EPIC,
			AXESLAM_LEGENDARY,
			TAUNT,
			TAUNT_UNCOMMON,
			TAUNT_RARE,
			TAUNT_EPIC,
			TAUNT_LEGENDARY,
			RAGE_RUSH,
			RAGE_RUSH_UNCOMMON,
			RAGE_RUSH_RARE,
			RAGE_RUSH_EPIC,
			RAGE_RUSH_LEGENDARY,
			SPELL_REFLECTION,
			SPELL_REFLECTION_UNCOMMON,
			SPELL_REFLECTION_RARE,
			SPELL_REFLECTION_EPIC,
			SPELL_REFLECTION_LEGENDARY,
			EXECUTE,
			EXECUTE_UNCOMMON,
			EXECUTE_RARE,
			EXECUTE_EPIC,
			EXECUTE_LEGENDARY,
			LAST_STAND,
			LAST_STAND_UNCOMMON,
			LAST_STAND_RARE,
			LAST_STAND_EPIC,
			LAST_STAND_LEGENDARY,
			REND,
			REND_UNCOMMON,
			REND_RARE,
			REND_EPIC,
			REND_LEGENDARY,
			MORTAL_STRIKE,
			MORTAL_STRIKE_UNCOMMON,
			MORTAL_STRIKE_RARE,
			MORTAL_STRIKE_EPIC,
			MORTAL_STRIKE_LEGENDARY,
			STONESKIN,
			STONESKIN_UNCOMMON,
			STONESKIN_RARE,
			STONESKIN_EPIC,
			STONESKIN_LEGENDARY,
			/// <summary>
			/// Value 46, the first member whose row carries MAGE in its third column.
			/// </summary>
			CORRUPTION,
			CORRUPTION_UNCOMMON,
			CORRUPTION_RARE,
			CORRUPTION_EPIC,
			CORRUPTION_LEGENDARY,
			FIREBOLT,
			FIREBOLT_UNCOMMON,
			FIREBOLT_RARE,
			FIREBOLT_EPIC,
			FIREBOLT_LEGENDARY,
			FIREBALL,
			FIREBALL_UNCOMMON,
			FIREBALL_RARE,
			FIREBALL_EPIC,
			FIREBALL_LEGENDARY,
			NETHER_SURGE,
			NETHER_SURGE_UNCOMMON,
			NETHER_SURGE_RARE,
			NETHER_SURGE_EPIC,
			NETHER_SURGE_LEGENDARY,
			FLAMESTRIKE,
			FLAMESTRIKE_UNCOMMON,
			FLAMESTRIKE_RARE,
			FLAMESTRIKE_EPIC,
			FLAMESTRIKE_LEGENDARY,
			FROST_NOVA,
			FROST_NOVA_UNCOMMON,
			FROST_NOVA_RARE,
			FROST_NOVA_EPIC,
			FROST_NOVA_LEGENDARY,
			MOLTEN_ARMOR,
			MOLTEN_ARMOR_UNCOMMON,
			MOLTEN_ARMOR_RARE,
			MOLTEN_ARMOR_EPIC,
			MOLTEN_ARMOR_LEGENDARY,
			MANA_SHIELD,
			MANA_SHIELD_UNCOMMON,
			MANA_SHIELD_RARE,
			MANA_SHIELD_EPIC,
			MANA_SHIELD_LEGENDARY,
			ARCANE_BARRAGE,
			ARCANE_BARRAGE_UNCOMMON,
			ARCANE_BARRAGE_RARE,
			ARCANE_BARRAGE_EPIC,
			ARCANE_BARRAGE_LEGENDARY,
			/// <summary>
			/// PUNCH_MAGE is 91 and PUNCH_PRIEST 92; these two single-tier members sit between the
			/// last mage group and the first priest group, so REJUVENATION starts the priest groups
			/// at 93.
			/// </summary>
			PUNCH_MAGE,
			PUNCH_PRIEST,
			REJUVENATION,
			REJUVENATION_UNCOMMON,
			REJUVENATION_RARE,
			REJUVENATION_EPIC,
			REJUVENATION_LEGENDARY,
			HEAL,
			HEAL_UNCOMMON,
			HEAL_RARE,
			HEAL_EPIC,
			HEAL_LEGENDARY,
			MASS_HEAL,
			MASS_HEAL_UNCOMMON,
			MASS_HEAL_RARE,
			MASS_HEAL_EPIC,
			MASS_HEAL_LEGENDARY,
			LAY_ON_HANDS,
			LAY_ON_HANDS_UNCOMMON,
			LAY_ON_HANDS_RARE,
			LAY_ON_HANDS_EPIC,
			LAY_ON_HANDS_LEGENDARY,
			PURIFY,
			PURIFY_UNCOMMON,
			PURIFY_RARE,
			PURIFY_EPIC,
			PURIFY_LEGENDARY,
			SMITE,
			SMITE_UNCOMMON,
			SMITE_RARE,
			SMITE_EPIC,
			SMITE_LEGENDARY,
			HOLY_NOVA,
			HOLY_NOVA_UNCOMMON,
			HOLY_NOVA_RARE,
			HOLY_NOVA_EPIC,
			HOLY_NOVA_LEGENDARY,
			FORTITUDE,
			FORTITUDE_UNCOMMON,
			FORTITUDE_RARE,
			FORTITUDE_EPIC,
			FORTITUDE_LEGENDARY,
			SHADOW_PAIN,
			SHADOW_PAIN_UNCOMMON,
			SHADOW_PAIN_RARE,
			SHADOW_PAIN_EPIC,
			SHADOW_PAIN_LEGENDARY,
			/// <summary>
			/// Value 138; its RARE tier is 140.
			/// </summary>
			MIND_BLAST,
			MIND_BLAST_UNCOMMON,
			MIND_BLAST_RARE,
			MIND_BLAST_EPIC,
			MIND_BLAST_LEGENDARY,
			SERENITY,
			SERENITY_UNCOMMON,
			SERENITY_RARE,
			SERENITY_EPIC,
			/// <summary>
			/// Value 147, the last member, so the enum has 148 members, matching Rows.Count after
			/// construction and rowNames.Length.
			/// </summary>
			SERENITY_LEGENDARY
		}
		/// <summary>
		/// Returns the one table created by NestedSpells; each read yields the same object, so a
		/// change made to its public Rows or rowNames is seen by every later caller.
		/// </summary>
		public static Spells Instance
		{
			get
			{
				// Touching the nested class's static field runs its static constructor on first
				// access, which calls the private Spells constructor once; the runtime runs a type
				// initializer a single time even when several threads reach it together.
				return Spells.NestedSpells.instance;
			}
		}
		/// <summary>
		/// Appends one SpellsRow per enum member, in enum order; that append order is what makes
		/// the index lookups correct. Every column is passed as a string literal, numbers and
		/// TRUE/FALSE flags included. In each row the first value equals the enum name for that
		/// position, the eighth is the tier from COMMON to LEGENDARY, and the ninth is the name
		/// shared by the whole tier group.
		/// </summary>
		private Spells()
		{
			// Index 0. Its fifteenth value is NONE, as in the other two punch rows, whereas each
			// tiered row names a value such as SKELETON or OGRE there.
			this.Rows.Add(new SpellsRow("PUNCH", "Punch", "WARRIOR", "2", "4", "1", "0", "COMMON", "PUNCH", "NONE", "Deals %N physical damage to enemy target.", "TRUE", "TRUE", "FALSE", "NONE", "1"));
			// AXESLAM group, indices 1 to 5. Across the group only the tier and the fifth value
			// change (5, 8, 10, 12, 14 from COMMON to LEGENDARY); description, flags and the other
			// columns repeat in each tier.
			this.Rows.Add(new SpellsRow("AXESLAM", "Slam", "WARRIOR", "1", "5", "1", "0", "COMMON", "AXESLAM", "NONE", "Deals %N physical damage to enemy target. Deals 50% more damage if target is bleeding.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("AXESLAM_UNCOMMON", "Slam", "WARRIOR", "1", "8", "1", "0", "UNCOMMON", "AXESLAM", "NONE", "Deals %N physical damage to enemy target. Deals 50% more damage if target is bleeding.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("AXESLAM_RARE", "Slam", "WARRIOR", "1", "10", "1", "0", "RARE", "AXESLAM", "NONE", "Deals %N physical damage to enemy target. Deals 50% more damage if target is bleeding.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("AXESLAM_EPIC", "Slam", "WARRIOR", "1", "12", "1", "0", "EPIC", "AXESLAM", "NONE", "Deals %N physical damage to enemy target. Deals 50% more damage if target is bleeding.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("AXESLAM_LEGENDARY", "Slam", "WARRIOR", "1", "14", "1", "0", "LEGENDARY", "AXESLAM", "NONE", "Deals %N physical damage to enemy target. Deals 50% more damage if target is bleeding.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			// TAUNT keeps 0 in the fifth position for all tiers and varies the tenth value
			// instead, from TAUNT to TAUNT_LEGENDARY. Checked across all 148 rows, a description
			// holds %B exactly when the tenth value is not NONE, so a row that gains or loses that
			// value should gain or lose the token too.
			this.Rows.Add(new SpellsRow("TAUNT", "Taunt", "WARRIOR", "3", "0", "1", "0", "COMMON", "TAUNT", "TAUNT", "Battlecry that grants %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "3"));
			this.Rows.Add(new SpellsRow("TAUNT_UNCOMMON", "Taunt", "WARRIOR", "3", "0", "1", "0", "UNCOMMON", "TAUNT", "TAUNT_UNCOMMON", "Battlecry that grants %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "3"));
			this.Rows.Add(new SpellsRow("TAUNT_RARE", "Taunt", "WARRIOR", "3", "0", "1", "0", "RARE", "TAUNT", "TAUNT_RARE", "Battlecry that grants %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "3"));
			this.Rows.Add(new SpellsRow("TAUNT_EPIC", "Taunt", "WARRIOR", "3", "0", "1", "0", "EPIC", "TAUNT", "TAUNT_EPIC", "Battlecry that grants %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "3"));
			this.Rows.Add(new SpellsRow("TAUNT_LEGENDARY", "Taunt", "WARRIOR", "3", "0", "1", "0", "LEGENDARY", "TAUNT", "TAUNT_LEGENDARY", "Battlecry that grants %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "3"));
			// The sixth value here is "1.25", written with a dot like the other decimal entries in
			// this column ("2.5", "0.25", "0.5", "1.5"). The fifth value rises 5, 8, 10, 12, 14,
			// the same steps as AXESLAM.
			this.Rows.Add(new SpellsRow("RAGE_RUSH", "Rage Rush", "WARRIOR", "2", "5", "1.25", "0", "COMMON", "RAGE_RUSH", "NONE", "Deals %N physical damage to enemy and heals yourself for 15% of your maximum health.", "TRUE", "TRUE", "FALSE", "OGRE", "3"));
			this.Rows.Add(new SpellsRow("RAGE_RUSH_UNCOMMON", "Rage Rush", "WARRIOR", "2", "8", "1.25", "0", "UNCOMMON", "RAGE_RUSH", "NONE", "Deals %N physical damage to enemy and heals yourself for 15% of your maximum health.", "TRUE", "TRUE", "FALSE", "OGRE", "3"));
			this.Rows.Add(new SpellsRow("RAGE_RUSH_RARE", "Rage Rush", "WARRIOR", "2", "10", "1.25", "0", "RARE", "RAGE_RUSH", "NONE", "Deals %N physical damage to enemy and heals yourself for 15% of your maximum health.", "TRUE", "TRUE", "FALSE", "OGRE", "3"));
			this.Rows.Add(new SpellsRow("RAGE_RUSH_EPIC", "Rage Rush", "WARRIOR", "2", "12", "1.25", "0", "EPIC", "RAGE_RUSH", "NONE", "Deals %N physical damage to enemy and heals yourself for 15% of your maximum health.", "TRUE", "TRUE", "FALSE", "OGRE", "3"));
			this.Rows.Add(new SpellsRow("RAGE_RUSH_LEGENDARY", "Rage Rush", "WARRIOR", "2", "14", "1.25", "0", "LEGENDARY", "RAGE_RUSH", "NONE", "Deals %N physical damage to enemy and heals yourself for 15% of your maximum health.", "TRUE", "TRUE", "FALSE", "OGRE", "3"));
			// The second value differs from the row key and is kept as spelled in the data.
			// Lookups go by position, so this display text can change freely, while the first
			// value should stay equal to the enum name.
			this.Rows.Add(new SpellsRow("SPELL_REFLECTION", "Saphire Shield", "WARRIOR", "0", "0", "1", "0", "COMMON", "SPELL_REFLECTION", "SPELL_REFLECTION", "Friendly target is protected with magic shield. Gains %B", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("SPELL_REFLECTION_UNCOMMON", "Saphire Shield", "WARRIOR", "0", "0", "1", "0", "UNCOMMON", "SPELL_REFLECTION", "SPELL_REFLECTION_UNCOMMON", "Friendly target is protected with magic shield. Gains %B", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			// From this tier on the description changes as well as the tenth value, so the text in
			// this group is not shared by all five tiers.
			this.Rows.Add(new SpellsRow("SPELL_REFLECTION_RARE", "Saphire Shield", "WARRIOR", "0", "0", "1", "0", "RARE", "SPELL_REFLECTION", "SPELL_REFLECTION_RARE", "Yourself and friendly target are protected with magic shield. Gains %B", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("SPELL_REFLECTION_EPIC", "Saphire Shield", "WARRIOR", "0", "0", "1", "0", "EPIC", "SPELL_REFLECTION", "SPELL_REFLECTION_EPIC", "Yourself and friendly target are protected with magic shield. Gains %B", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			// The LEGENDARY tier turns the first two flags from TRUE, FALSE into FALSE, TRUE while
			// its text moves to all friendly targets; when editing a tier of this group, check
			// flags and text together.
			this.Rows.Add(new SpellsRow("SPELL_REFLECTION_LEGENDARY", "Saphire Shield", "WARRIOR", "0", "0", "1", "0", "LEGENDARY", "SPELL_REFLECTION", "SPELL_REFLECTION_LEGENDARY", "All friendly targets are protected with magic shield. Gains %B", "FALSE", "TRUE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			// EXECUTE group, indices 21 to 25: fifth value 5, 8, 12, 16, 20, and the last value 15
			// for every tier.
			this.Rows.Add(new SpellsRow("EXECUTE", "Execute", "WARRIOR", "2", "5", "1", "0", "COMMON", "EXECUTE", "NONE", "Attempt to finish off your foe, causing %N damage. Deals tripple damage on targets with less than 40% of health.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "15"));
			this.Rows.Add(new SpellsRow("EXECUTE_UNCOMMON", "Execute", "WARRIOR", "2", "8", "1", "0", "UNCOMMON", "EXECUTE", "NONE", "Attempt to finish off your foe, causing %N damage. Deals tripple damage on targets with less than 40% of health.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "15"));
			this.Rows.Add(new SpellsRow("EXECUTE_RARE", "Execute", "WARRIOR", "2", "12", "1", "0", "RARE", "EXECUTE", "NONE", "Attempt to finish off your foe, causing %N damage. Deals tripple damage on targets with less than 40% of health.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "15"));
			this.Rows.Add(new SpellsRow("EXECUTE_EPIC", "Execute", "WARRIOR", "2", "16", "1", "0", "EPIC", "EXECUTE", "NONE", "Attempt to finish off your foe, causing %N damage. Deals tripple damage on targets with less than 40% of health.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "15"));
			this.Rows.Add(new SpellsRow("EXECUTE_LEGENDARY", "Execute", "WARRIOR", "2", "20", "1", "0", "LEGENDARY", "EXECUTE", "NONE", "Attempt to finish off your foe, causing %N damage. Deals tripple damage on targets with less than 40% of health.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "15"));
			// LAST_STAND uses 5 in the fourth position, "2.5" in the sixth, and a fifth value
			// climbing 15, 20, 30, 40, 50; its text carries both %N and %B, and its tenth value is
			// not NONE.
			this.Rows.Add(new SpellsRow("LAST_STAND", "Last Stand", "WARRIOR", "5", "15", "2.5", "0", "COMMON", "LAST_STAND", "LAST_STAND", "Warrior gathers last strengh, heal self for %N and gains %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("LAST_STAND_UNCOMMON", "Last Stand", "WARRIOR", "5", "20", "2.5", "0", "UNCOMMON", "LAST_STAND", "LAST_STAND_UNCOMMON", "Warrior gathers last strengh, heal self for %N and gains %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("LAST_STAND_RARE", "Last Stand", "WARRIOR", "5", "30", "2.5", "0", "RARE", "LAST_STAND", "LAST_STAND_RARE", "Warrior gathers last strengh, heal self for %N and gains %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("LAST_STAND_EPIC", "Last Stand", "WARRIOR", "5", "40", "2.5", "0", "EPIC", "LAST_STAND", "LAST_STAND_EPIC", "Warrior gathers last strengh, heal self for %N and gains %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("LAST_STAND_LEGENDARY", "Last Stand", "WARRIOR", "5", "50", "2.5", "0", "LEGENDARY", "LAST_STAND", "LAST_STAND_LEGENDARY", "Warrior gathers last strengh, heal self for %N and gains %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			// The tenth value names BLEED tiers rather than the row key, so this column can point
			// at a name unrelated to the spell, and several groups may share one: FIREBALL and
			// FLAMESTRIKE both use BURN through BURN_LEGENDARY.
			this.Rows.Add(new SpellsRow("REND", "Rend", "WARRIOR", "3", "5", "1", "0", "COMMON", "REND", "BLEED", "Deals %N damage to enemy and applies %B", "TRUE", "TRUE", "FALSE", "SKELETON", "15"));
			this.Rows.Add(new SpellsRow("REND_UNCOMMON", "Rend", "WARRIOR", "3", "8", "1", "0", "UNCOMMON", "REND", "BLEED_UNCOMMON", "Deals %N damage to enemy and applies %B", "TRUE", "TRUE", "FALSE", "SKELETON", "15"));
			this.Rows.Add(new SpellsRow("REND_RARE", "Rend", "WARRIOR", "3", "10", "1", "0", "RARE", "REND", "BLEED_RARE", "Deals %N damage to enemy and applies %B", "TRUE", "TRUE", "FALSE", "SKELETON", "15"));
			this.Rows.Add(new SpellsRow("REND_EPIC", "Rend", "WARRIOR", "3", "12", "1", "0", "EPIC", "REND", "BLEED_EPIC", "Deals %N damage to enemy and applies %B", "TRUE", "TRUE", "FALSE", "SKELETON", "15"));
			this.Rows.Add(new SpellsRow("REND_LEGENDARY", "Rend", "WARRIOR", "3", "14", "1", "0", "LEGENDARY", "REND", "BLEED_LEGENDARY", "Deals %N damage to enemy and applies %B", "TRUE", "TRUE", "FALSE", "SKELETON", "15"));
			// Both the fourth value (4, 4, 5, 5, 6) and the fifth (20, 30, 40, 50, 65) change with
			// tier here. The fifteenth value is spelled KNIGHT_DEATHKNIGH, the same form used by
			// MANA_SHIELD and HOLY_NOVA, so an edit here should keep that exact spelling
			// consistent.
			this.Rows.Add(new SpellsRow("MORTAL_STRIKE", "Mortal Strike", "WARRIOR", "4", "20", "3", "0", "COMMON", "MORTAL_STRIKE", "MORTAL_STRIKE", "Deals massive %N damage to enemy and applies %B to it. Deals 50% more damage if target is burning.", "TRUE", "TRUE", "FALSE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MORTAL_STRIKE_UNCOMMON", "Mortal Strike", "WARRIOR", "4", "30", "3", "0", "UNCOMMON", "MORTAL_STRIKE", "MORTAL_STRIKE_UNCOMMON", "Deals massive %N damage to enemy and applies %B to it. Deals 50% more damage if target is burning.", "TRUE", "TRUE", "FALSE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MORTAL_STRIKE_RARE", "Mortal Strike", "WARRIOR", "5", "40", "3", "0", "RARE", "MORTAL_STRIKE", "MORTAL_STRIKE_RARE", "Deals massive %N damage to enemy and applies %B to it. Deals 50% more damage if target is burning.", "TRUE", "TRUE", "FALSE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MORTAL_STRIKE_EPIC", "Mortal Strike", "WARRIOR", "5", "50", "3", "0", "EPIC", "MORTAL_STRIKE", "MORTAL_STRIKE_EPIC", "Deals massive %N damage to enemy and applies %B to it. Deals 50% more damage if target is burning.", "TRUE", "TRUE", "FALSE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MORTAL_STRIKE_LEGENDARY", "Mortal Strike", "WARRIOR", "6", "65", "3", "0", "LEGENDARY", "MORTAL_STRIKE", "MORTAL_STRIKE_LEGENDARY", "Deals massive %N damage to enemy and applies %B to it. Deals 50% more damage if target is burning.", "TRUE", "TRUE", "FALSE", "KNIGHT_DEATHKNIGH", "40"));
			// Every STONESKIN tier has 0 as its fifth value; only the tier and the tenth value
			// differ between them.
			this.Rows.Add(new SpellsRow("STONESKIN", "Stoneskin", "WARRIOR", "3", "0", "1", "0", "COMMON", "STONESKIN", "STONESKIN", "You will gains %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "25"));
			this.Rows.Add(new SpellsRow("STONESKIN_UNCOMMON", "Stoneskin", "WARRIOR", "3", "0", "1", "0", "UNCOMMON", "STONESKIN", "STONESKIN_UNCOMMON", "You will gains %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "25"));
			this.Rows.Add(new SpellsRow("STONESKIN_RARE", "Stoneskin", "WARRIOR", "3", "0", "1", "0", "RARE", "STONESKIN", "STONESKIN_RARE", "You will gains %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "25"));
			this.Rows.Add(new SpellsRow("STONESKIN_EPIC", "Stoneskin", "WARRIOR", "3", "0", "1", "0", "EPIC", "STONESKIN", "STONESKIN_EPIC", "You will gains %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "25"));
			this.Rows.Add(new SpellsRow("STONESKIN_LEGENDARY", "Stoneskin", "WARRIOR", "3", "0", "1", "0", "LEGENDARY", "STONESKIN", "STONESKIN_LEGENDARY", "You will gains %B", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "25"));
			// Index 46, first MAGE row; rows from here through index 91 carry MAGE in the third
			// value.
			this.Rows.Add(new SpellsRow("CORRUPTION", "Corruption", "MAGE", "2", "0", "1", "0", "COMMON", "CORRUPTION", "CORRUPTION", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("CORRUPTION_UNCOMMON", "Corruption", "MAGE", "2", "0", "1", "0", "UNCOMMON", "CORRUPTION", "CORRUPTION_UNCOMMON", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("CORRUPTION_RARE", "Corruption", "MAGE", "2", "0", "1", "0", "RARE", "CORRUPTION", "CORRUPTION_RARE", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("CORRUPTION_EPIC", "Corruption", "MAGE", "2", "0", "1", "0", "EPIC", "CORRUPTION", "CORRUPTION_EPIC", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("CORRUPTION_LEGENDARY", "Corruption", "MAGE", "2", "0", "1", "0", "LEGENDARY", "CORRUPTION", "CORRUPTION_LEGENDARY", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON", "1"));
			// Worked lookup: GetRow("FIREBOLT") parses to rowIds.FIREBOLT, value 51, and returns
			// this row; GetRow("FIREBOLT_EPIC") lands on index 54, whose fifth value is 26.
			this.Rows.Add(new SpellsRow("FIREBOLT", "Firebolt", "MAGE", "2", "6", "1.25", "0", "COMMON", "FIREBOLT", "NONE", "Deals %N fire damage to enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("FIREBOLT_UNCOMMON", "Firebolt", "MAGE", "2", "10", "1.25", "0", "UNCOMMON", "FIREBOLT", "NONE", "Deals %N fire damage to enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("FIREBOLT_RARE", "Firebolt", "MAGE", "2", "18", "1.25", "0", "RARE", "FIREBOLT", "NONE", "Deals %N fire damage to enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("FIREBOLT_EPIC", "Firebolt", "MAGE", "2", "26", "1.25", "0", "EPIC", "FIREBOLT", "NONE", "Deals %N fire damage to enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("FIREBOLT_LEGENDARY", "Firebolt", "MAGE", "2", "32", "1.25", "0", "LEGENDARY", "FIREBOLT", "NONE", "Deals %N fire damage to enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "5"));
			// FIREBALL's fifth value grows in steps of 12 (12, 24, 36, 48, 60) while the fourth
			// stays 5 and the sixth "2".
			this.Rows.Add(new SpellsRow("FIREBALL", "Fireball", "MAGE", "5", "12", "2", "0", "COMMON", "FIREBALL", "BURN", "Deals %N fire damage to enemy target and applies %B", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("FIREBALL_UNCOMMON", "Fireball", "MAGE", "5", "24", "2", "0", "UNCOMMON", "FIREBALL", "BURN_UNCOMMON", "Deals %N fire damage to enemy target and applies %B", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("FIREBALL_RARE", "Fireball", "MAGE", "5", "36", "2", "0", "RARE", "FIREBALL", "BURN_RARE", "Deals %N fire damage to enemy target and applies %B", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("FIREBALL_EPIC", "Fireball", "MAGE", "5", "48", "2", "0", "EPIC", "FIREBALL", "BURN_EPIC", "Deals %N fire damage to enemy target and applies %B", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("FIREBALL_LEGENDARY", "Fireball", "MAGE", "5", "60", "2", "0", "LEGENDARY", "FIREBALL", "BURN_LEGENDARY", "Deals %N fire damage to enemy target and applies %B", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			// NETHER_SURGE keeps 0 in the fifth position across tiers and varies only its tenth
			// value and tier.
			this.Rows.Add(new SpellsRow("NETHER_SURGE", "Nether Surge", "MAGE", "2", "0", "1", "0", "COMMON", "NETHER_SURGE", "NETHER_SURGE", "Mage dives into nether state causing all friendly characters to gain %B", "FALSE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("NETHER_SURGE_UNCOMMON", "Nether Surge", "MAGE", "2", "0", "1", "0", "UNCOMMON", "NETHER_SURGE", "NETHER_SURGE_UNCOMMON", "Mage dives into nether state causing all friendly characters to gain %B", "FALSE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("NETHER_SURGE_RARE", "Nether Surge", "MAGE", "2", "0", "1", "0", "RARE", "NETHER_SURGE", "NETHER_SURGE_RARE", "Mage dives into nether state causing all friendly characters to gain %B", "FALSE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("NETHER_SURGE_EPIC", "Nether Surge", "MAGE", "2", "0", "1", "0", "EPIC", "NETHER_SURGE", "NETHER_SURGE_EPIC", "Mage dives into nether state causing all friendly characters to gain %B", "FALSE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("NETHER_SURGE_LEGENDARY", "Nether Surge", "MAGE", "2", "0", "1", "0", "LEGENDARY", "NETHER_SURGE", "NETHER_SURGE_LEGENDARY", "Mage dives into nether state causing all friendly characters to gain %B", "FALSE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			// Both the fourth value (7 to 11) and the fifth (30, 43, 56, 69, 82, steps of 13)
			// climb by tier; the tenth reuses the BURN names of FIREBALL.
			this.Rows.Add(new SpellsRow("FLAMESTRIKE", "Flamestrike", "MAGE", "7", "30", "1", "0", "COMMON", "FLAMESTRIKE", "BURN", "Deals %N fire damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("FLAMESTRIKE_UNCOMMON", "Flamestrike", "MAGE", "8", "43", "1", "0", "UNCOMMON", "FLAMESTRIKE", "BURN_UNCOMMON", "Deals %N fire damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("FLAMESTRIKE_RARE", "Flamestrike", "MAGE", "9", "56", "1", "0", "RARE", "FLAMESTRIKE", "BURN_RARE", "Deals %N fire damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("FLAMESTRIKE_EPIC", "Flamestrike", "MAGE", "10", "69", "1", "0", "EPIC", "FLAMESTRIKE", "BURN_EPIC", "Deals %N fire damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("FLAMESTRIKE_LEGENDARY", "Flamestrike", "MAGE", "11", "82", "1", "0", "LEGENDARY", "FLAMESTRIKE", "BURN_LEGENDARY", "Deals %N fire damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			// FROST_NOVA's fifth value runs 15, 23, 30, 38, 47 with a fixed fourth of 7, and its
			// tenth value uses the FREEZE names.
			this.Rows.Add(new SpellsRow("FROST_NOVA", "Frost Nova", "MAGE", "7", "15", "1", "0", "COMMON", "FROST_NOVA", "FREEZE", "Deals %N magic damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("FROST_NOVA_UNCOMMON", "Frost Nova", "MAGE", "7", "23", "1", "0", "UNCOMMON", "FROST_NOVA", "FREEZE_UNCOMMON", "Deals %N magic damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("FROST_NOVA_RARE", "Frost Nova", "MAGE", "7", "30", "1", "0", "RARE", "FROST_NOVA", "FREEZE_RARE", "Deals %N magic damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("FROST_NOVA_EPIC", "Frost Nova", "MAGE", "7", "38", "1", "0", "EPIC", "FROST_NOVA", "FREEZE_EPIC", "Deals %N magic damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("FROST_NOVA_LEGENDARY", "Frost Nova", "MAGE", "7", "47", "1", "0", "LEGENDARY", "FROST_NOVA", "FREEZE_LEGENDARY", "Deals %N magic damage to all enemies and applies %B", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			// MOLTEN_ARMOR has a fifth value of 0 and a tenth value equal to its own row key in
			// each tier.
			this.Rows.Add(new SpellsRow("MOLTEN_ARMOR", "Molten Armor", "MAGE", "4", "0", "1", "0", "COMMON", "MOLTEN_ARMOR", "MOLTEN_ARMOR", "Casts %B on self.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("MOLTEN_ARMOR_UNCOMMON", "Molten Armor", "MAGE", "4", "0", "1", "0", "UNCOMMON", "MOLTEN_ARMOR", "MOLTEN_ARMOR_UNCOMMON", "Casts %B on self.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("MOLTEN_ARMOR_RARE", "Molten Armor", "MAGE", "4", "0", "1", "0", "RARE", "MOLTEN_ARMOR", "MOLTEN_ARMOR_RARE", "Casts %B on self.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("MOLTEN_ARMOR_EPIC", "Molten Armor", "MAGE", "4", "0", "1", "0", "EPIC", "MOLTEN_ARMOR", "MOLTEN_ARMOR_EPIC", "Casts %B on self.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("MOLTEN_ARMOR_LEGENDARY", "Molten Armor", "MAGE", "4", "0", "1", "0", "LEGENDARY", "MOLTEN_ARMOR", "MOLTEN_ARMOR_LEGENDARY", "Casts %B on self.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			// The fourth value is 0 for every MANA_SHIELD tier, as it is for SPELL_REFLECTION.
			this.Rows.Add(new SpellsRow("MANA_SHIELD", "Mana Shield", "MAGE", "0", "0", "1", "0", "COMMON", "MANA_SHIELD", "MANA_SHIELD", "Applies %B on self.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MANA_SHIELD_UNCOMMON", "Mana Shield", "MAGE", "0", "0", "1", "0", "UNCOMMON", "MANA_SHIELD", "MANA_SHIELD_UNCOMMON", "Applies %B on self.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MANA_SHIELD_RARE", "Mana Shield", "MAGE", "0", "0", "1", "0", "RARE", "MANA_SHIELD", "MANA_SHIELD_RARE", "Applies %B on self.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MANA_SHIELD_EPIC", "Mana Shield", "MAGE", "0", "0", "1", "0", "EPIC", "MANA_SHIELD", "MANA_SHIELD_EPIC", "Applies %B on self.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("MANA_SHIELD_LEGENDARY", "Mana Shield", "MAGE", "0", "0", "1", "0", "LEGENDARY", "MANA_SHIELD", "MANA_SHIELD_LEGENDARY", "Applies %B on self.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			// The sixth value is "0.25". The fourth value runs 3, 3, 4, 4, 5 over the tiers, the
			// same numbers the descriptions give as the count of shots, so changing one without
			// the other leaves row and text disagreeing.
			this.Rows.Add(new SpellsRow("ARCANE_BARRAGE", "Arcane Barrage", "MAGE", "3", "9", "0.25", "0", "COMMON", "ARCANE_BARRAGE", "NONE", "Launches 3 arcane shots, each choosing random enemy target and dealing %N damage. Deals 100% more damage while you have Serenity.", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("ARCANE_BARRAGE_UNCOMMON", "Arcane Barrage", "MAGE", "3", "13", "0.25", "0", "UNCOMMON", "ARCANE_BARRAGE", "NONE", "Launches 3 arcane shots, each choosing random enemy target and dealing %N damage. Deals 100% more damage while you have Serenity.", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("ARCANE_BARRAGE_RARE", "Arcane Barrage", "MAGE", "4", "17", "0.25", "0", "RARE", "ARCANE_BARRAGE", "NONE", "Launches 4 arcane shots, each choosing random enemy target and dealing %N damage. Deals 100% more damage while you have Serenity.", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("ARCANE_BARRAGE_EPIC", "Arcane Barrage", "MAGE", "4", "21", "0.25", "0", "EPIC", "ARCANE_BARRAGE", "NONE", "Launches 4 arcane shots, each choosing random enemy target and dealing %N damage. Deals 100% more damage while you have Serenity.", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("ARCANE_BARRAGE_LEGENDARY", "Arcane Barrage", "MAGE", "5", "25", "0.25", "0", "LEGENDARY", "ARCANE_BARRAGE", "NONE", "Launches 5 arcane shots, each choosing random enemy target and dealing %N damage. Deals 100% more damage while you have Serenity.", "FALSE", "TRUE", "TRUE", "SKELETON_MAGE", "40"));
			// Index 91. Differs from PUNCH at index 0 in its third value (MAGE), its ninth
			// (PUNCH_MAGE rather than PUNCH) and its last value (2 rather than 1).
			this.Rows.Add(new SpellsRow("PUNCH_MAGE", "Punch", "MAGE", "2", "4", "1", "0", "COMMON", "PUNCH_MAGE", "NONE", "Deals %N physical damage to enemy target.", "TRUE", "TRUE", "FALSE", "NONE", "2"));
			// Index 92 and the first PRIEST row; every row from here to 147 carries PRIEST. Its
			// sixth value is "0.5", where the other two punch rows have "1".
			this.Rows.Add(new SpellsRow("PUNCH_PRIEST", "Punch", "PRIEST", "2", "4", "0.5", "0", "COMMON", "PUNCH_PRIEST", "NONE", "Deals %N physical damage to enemy target.", "TRUE", "TRUE", "FALSE", "NONE", "2"));
			// REJUVENATION, indices 93 to 97: fifth value 3, 5, 7, 9, 11 and a non-NONE tenth
			// value, matching the %B in its text.
			this.Rows.Add(new SpellsRow("REJUVENATION", "Rejuvenation", "PRIEST", "2", "3", "0.5", "0", "COMMON", "REJUVENATION", "REJUVENATION", "Heals friendly target for %N health and applies %B", "TRUE", "FALSE", "TRUE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("REJUVENATION_UNCOMMON", "Rejuvenation", "PRIEST", "2", "5", "0.5", "0", "UNCOMMON", "REJUVENATION", "REJUVENATION_UNCOMMON", "Heals friendly target for %N health and applies %B", "TRUE", "FALSE", "TRUE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("REJUVENATION_RARE", "Rejuvenation", "PRIEST", "2", "7", "0.5", "0", "RARE", "REJUVENATION", "REJUVENATION_RARE", "Heals friendly target for %N health and applies %B", "TRUE", "FALSE", "TRUE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("REJUVENATION_EPIC", "Rejuvenation", "PRIEST", "2", "9", "0.5", "0", "EPIC", "REJUVENATION", "REJUVENATION_EPIC", "Heals friendly target for %N health and applies %B", "TRUE", "FALSE", "TRUE", "SKELETON", "1"));
			this.Rows.Add(new SpellsRow("REJUVENATION_LEGENDARY", "Rejuvenation", "PRIEST", "2", "11", "0.5", "0", "LEGENDARY", "REJUVENATION", "REJUVENATION_LEGENDARY", "Heals friendly target for %N health and applies %B", "TRUE", "FALSE", "TRUE", "SKELETON", "1"));
			// HEAL's fifth value climbs 8, 15, 21, 28, 35, with "1.5" as the sixth value in all
			// tiers.
			this.Rows.Add(new SpellsRow("HEAL", "Heal", "PRIEST", "3", "8", "1.5", "0", "COMMON", "HEAL", "NONE", "Heals friendly target for %N health.", "TRUE", "FALSE", "TRUE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("HEAL_UNCOMMON", "Heal", "PRIEST", "3", "15", "1.5", "0", "UNCOMMON", "HEAL", "NONE", "Heals friendly target for %N health.", "TRUE", "FALSE", "TRUE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("HEAL_RARE", "Heal", "PRIEST", "3", "21", "1.5", "0", "RARE", "HEAL", "NONE", "Heals friendly target for %N health.", "TRUE", "FALSE", "TRUE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("HEAL_EPIC", "Heal", "PRIEST", "3", "28", "1.5", "0", "EPIC", "HEAL", "NONE", "Heals friendly target for %N health.", "TRUE", "FALSE", "TRUE", "SKELETON_MAGE", "5"));
			this.Rows.Add(new SpellsRow("HEAL_LEGENDARY", "Heal", "PRIEST", "3", "35", "1.5", "0", "LEGENDARY", "HEAL", "NONE", "Heals friendly target for %N health.", "TRUE", "FALSE", "TRUE", "SKELETON_MAGE", "5"));
			// MASS_HEAL's fifth value climbs 10, 17, 23, 30, 37 while its flags stay FALSE, TRUE,
			// TRUE.
			this.Rows.Add(new SpellsRow("MASS_HEAL", "Mass Heal", "PRIEST", "4", "10", "2", "0", "COMMON", "MASS_HEAL", "NONE", "Heals all friendly targets for %N health.", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("MASS_HEAL_UNCOMMON", "Mass Heal", "PRIEST", "4", "17", "2", "0", "UNCOMMON", "MASS_HEAL", "NONE", "Heals all friendly targets for %N health.", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("MASS_HEAL_RARE", "Mass Heal", "PRIEST", "4", "23", "2", "0", "RARE", "MASS_HEAL", "NONE", "Heals all friendly targets for %N health.", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("MASS_HEAL_EPIC", "Mass Heal", "PRIEST", "4", "30", "2", "0", "EPIC", "MASS_HEAL", "NONE", "Heals all friendly targets for %N health.", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			this.Rows.Add(new SpellsRow("MASS_HEAL_LEGENDARY", "Mass Heal", "PRIEST", "4", "37", "2", "0", "LEGENDARY", "MASS_HEAL", "NONE", "Heals all friendly targets for %N health.", "FALSE", "TRUE", "TRUE", "OGRE_BERSERKER", "30"));
			// LAY_ON_HANDS pairs the lowest fourth value among tiered groups apart from those
			// reaching 0, namely 1, with a sixth value of "0.25".
			this.Rows.Add(new SpellsRow("LAY_ON_HANDS", "Lay on Hands", "PRIEST", "1", "5", "0.25", "0", "COMMON", "LAY_ON_HANDS", "LAY_ON_HANDS", "Heals friendly target by %N and applies %B.", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("LAY_ON_HANDS_UNCOMMON", "Lay on Hands", "PRIEST", "1", "8", "0.25", "0", "UNCOMMON", "LAY_ON_HANDS", "LAY_ON_HANDS_UNCOMMON", "Heals friendly target by %N and applies %B.", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("LAY_ON_HANDS_RARE", "Lay on Hands", "PRIEST", "1", "11", "0.25", "0", "RARE", "LAY_ON_HANDS", "LAY_ON_HANDS_RARE", "Heals friendly target by %N and applies %B.", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("LAY_ON_HANDS_EPIC", "Lay on Hands", "PRIEST", "1", "15", "0.25", "0", "EPIC", "LAY_ON_HANDS", "LAY_ON_HANDS_EPIC", "Heals friendly target by %N and applies %B.", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			this.Rows.Add(new SpellsRow("LAY_ON_HANDS_LEGENDARY", "Lay on Hands", "PRIEST", "1", "18", "0.25", "0", "LEGENDARY", "LAY_ON_HANDS", "LAY_ON_HANDS_LEGENDARY", "Heals friendly target by %N and applies %B.", "TRUE", "FALSE", "TRUE", "SKELETON_ARCHMAGE", "35"));
			// PURIFY's fourth value counts down 4, 3, 2, 1, 0 as the tier rises, unlike most
			// groups. It is the only group whose three flags are all TRUE, and its tier texts are
			// identical.
			this.Rows.Add(new SpellsRow("PURIFY", "Purify", "PRIEST", "4", "0", "1", "0", "COMMON", "PURIFY", "NONE", "Either removes 1 negative effect from friendly target or 1 possitive effect from enemy target.", "TRUE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("PURIFY_UNCOMMON", "Purify", "PRIEST", "3", "0", "1", "0", "UNCOMMON", "PURIFY", "NONE", "Either removes 1 negative effect from friendly target or 1 possitive effect from enemy target.", "TRUE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("PURIFY_RARE", "Purify", "PRIEST", "2", "0", "1", "0", "RARE", "PURIFY", "NONE", "Either removes 1 negative effect from friendly target or 1 possitive effect from enemy target.", "TRUE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("PURIFY_EPIC", "Purify", "PRIEST", "1", "0", "1", "0", "EPIC", "PURIFY", "NONE", "Either removes 1 negative effect from friendly target or 1 possitive effect from enemy target.", "TRUE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			this.Rows.Add(new SpellsRow("PURIFY_LEGENDARY", "Purify", "PRIEST", "0", "0", "1", "0", "LEGENDARY", "PURIFY", "NONE", "Either removes 1 negative effect from friendly target or 1 possitive effect from enemy target.", "TRUE", "TRUE", "TRUE", "SKELETON_WARRIOR", "25"));
			// The display name "Holy Smite" differs from the row key SMITE; lookups use only
			// position, so only the first value must match the enum.
			this.Rows.Add(new SpellsRow("SMITE", "Holy Smite", "PRIEST", "2", "5", "1", "0", "COMMON", "SMITE", "NONE", "Smite an enemy for %N damage and heal friendly character with lowest percentage of health for 50% of damage dealt.", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("SMITE_UNCOMMON", "Holy Smite", "PRIEST", "2", "8", "1", "0", "UNCOMMON", "SMITE", "NONE", "Smite an enemy for %N damage and heal friendly character with lowest percentage of health for 50% of damage dealt.", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("SMITE_RARE", "Holy Smite", "PRIEST", "2", "12", "1", "0", "RARE", "SMITE", "NONE", "Smite an enemy for %N damage and heal friendly character with lowest percentage of health for 50% of damage dealt.", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("SMITE_EPIC", "Holy Smite", "PRIEST", "2", "14", "1", "0", "EPIC", "SMITE", "NONE", "Smite an enemy for %N damage and heal friendly character with lowest percentage of health for 50% of damage dealt.", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			this.Rows.Add(new SpellsRow("SMITE_LEGENDARY", "Holy Smite", "PRIEST", "2", "17", "1", "0", "LEGENDARY", "SMITE", "NONE", "Smite an enemy for %N damage and heal friendly character with lowest percentage of health for 50% of damage dealt.", "TRUE", "TRUE", "FALSE", "OGRE", "10"));
			// The only row group whose description holds %N twice; the fourth value stays 8 across
			// tiers while the fifth climbs 16, 22, 28, 34, 40.
			this.Rows.Add(new SpellsRow("HOLY_NOVA", "Holy Nova", "PRIEST", "8", "16", "2", "0", "COMMON", "HOLY_NOVA", "NONE", "Heals all friendly targets for %N health and deals %N damage to all enemies.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("HOLY_NOVA_UNCOMMON", "Holy Nova", "PRIEST", "8", "22", "2", "0", "UNCOMMON", "HOLY_NOVA", "NONE", "Heals all friendly targets for %N health and deals %N damage to all enemies.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("HOLY_NOVA_RARE", "Holy Nova", "PRIEST", "8", "28", "2", "0", "RARE", "HOLY_NOVA", "NONE", "Heals all friendly targets for %N health and deals %N damage to all enemies.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("HOLY_NOVA_EPIC", "Holy Nova", "PRIEST", "8", "34", "2", "0", "EPIC", "HOLY_NOVA", "NONE", "Heals all friendly targets for %N health and deals %N damage to all enemies.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			this.Rows.Add(new SpellsRow("HOLY_NOVA_LEGENDARY", "Holy Nova", "PRIEST", "8", "40", "2", "0", "LEGENDARY", "HOLY_NOVA", "NONE", "Heals all friendly targets for %N health and deals %N damage to all enemies.", "FALSE", "TRUE", "TRUE", "KNIGHT_DEATHKNIGH", "40"));
			// FORTITUDE's fourth value counts down 4 to 0 by tier, the same pattern as PURIFY.
			this.Rows.Add(new SpellsRow("FORTITUDE", "Fortitude", "PRIEST", "4", "0", "1", "0", "COMMON", "FORTITUDE", "FORTITUDE", "Casts %B on all friendly targets.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("FORTITUDE_UNCOMMON", "Fortitude", "PRIEST", "3", "0", "1", "0", "UNCOMMON", "FORTITUDE", "FORTITUDE_UNCOMMON", "Casts %B on all friendly targets.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("FORTITUDE_RARE", "Fortitude", "PRIEST", "2", "0", "1", "0", "RARE", "FORTITUDE", "FORTITUDE_RARE", "Casts %B on all friendly targets.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("FORTITUDE_EPIC", "Fortitude", "PRIEST", "1", "0", "1", "0", "EPIC", "FORTITUDE", "FORTITUDE_EPIC", "Casts %B on all friendly targets.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			this.Rows.Add(new SpellsRow("FORTITUDE_LEGENDARY", "Fortitude", "PRIEST", "0", "0", "1", "0", "LEGENDARY", "FORTITUDE", "FORTITUDE_LEGENDARY", "Casts %B on all friendly targets.", "FALSE", "TRUE", "TRUE", "SKELETON", "30"));
			// SHADOW_PAIN varies only its tier and tenth value; fifth value 0 and last value 40 in
			// all tiers.
			this.Rows.Add(new SpellsRow("SHADOW_PAIN", "Shadow Pain", "PRIEST", "3", "0", "1", "0", "COMMON", "SHADOW_PAIN", "SHADOW_PAIN", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("SHADOW_PAIN_UNCOMMON", "Shadow Pain", "PRIEST", "3", "0", "1", "0", "UNCOMMON", "SHADOW_PAIN", "SHADOW_PAIN_UNCOMMON", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("SHADOW_PAIN_RARE", "Shadow Pain", "PRIEST", "3", "0", "1", "0", "RARE", "SHADOW_PAIN", "SHADOW_PAIN_RARE", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("SHADOW_PAIN_EPIC", "Shadow Pain", "PRIEST", "3", "0", "1", "0", "EPIC", "SHADOW_PAIN", "SHADOW_PAIN_EPIC", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "40"));
			this.Rows.Add(new SpellsRow("SHADOW_PAIN_LEGENDARY", "Shadow Pain", "PRIEST", "3", "0", "1", "0", "LEGENDARY", "SHADOW_PAIN", "SHADOW_PAIN_LEGENDARY", "Casts %B on enemy target.", "TRUE", "TRUE", "FALSE", "SKELETON_MAGE", "40"));
			// Index 138. Each MIND_BLAST tier rewrites the description's final number, 1 for
			// COMMON through 5 for LEGENDARY, so the text differs per tier even though the row
			// shape is shared.
			this.Rows.Add(new SpellsRow("MIND_BLAST", "Mind Blast", "PRIEST", "4", "12", "1.5", "0", "COMMON", "MIND_BLAST", "NONE", "Smite an enemy for %N damage. If enemy is in Shadow pain, permanently reduces target defense by 1.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "50"));
			this.Rows.Add(new SpellsRow("MIND_BLAST_UNCOMMON", "Mind Blast", "PRIEST", "4", "18", "1.5", "0", "UNCOMMON", "MIND_BLAST", "NONE", "Smite an enemy for %N damage. If enemy is in Shadow pain, permanently reduces target defense by 2.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "50"));
			this.Rows.Add(new SpellsRow("MIND_BLAST_RARE", "Mind Blast", "PRIEST", "5", "28", "1.5", "0", "RARE", "MIND_BLAST", "NONE", "Smite an enemy for %N damage. If enemy is in Shadow pain, permanently reduces target defense by 3.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "50"));
			this.Rows.Add(new SpellsRow("MIND_BLAST_EPIC", "Mind Blast", "PRIEST", "5", "38", "1.5", "0", "EPIC", "MIND_BLAST", "NONE", "Smite an enemy for %N damage. If enemy is in Shadow pain, permanently reduces target defense by 4.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "50"));
			this.Rows.Add(new SpellsRow("MIND_BLAST_LEGENDARY", "Mind Blast", "PRIEST", "5", "50", "1.5", "0", "LEGENDARY", "MIND_BLAST", "NONE", "Smite an enemy for %N damage. If enemy is in Shadow pain, permanently reduces target defense by 5.", "TRUE", "TRUE", "FALSE", "SKELETON_WARRIOR", "50"));
			// SERENITY, indices 143 to 147: fourth value 5 down to 1 by tier, and SKELETON_WARLORD
			// as fifteenth value, which appears in no other group.
			this.Rows.Add(new SpellsRow("SERENITY", "Serenity", "PRIEST", "5", "0", "1", "0", "COMMON", "SERENITY", "SERENITY", "Casts %B on friendly target.", "TRUE", "FALSE", "TRUE", "SKELETON_WARLORD", "10"));
			this.Rows.Add(new SpellsRow("SERENITY_UNCOMMON", "Serenity", "PRIEST", "4", "0", "1", "0", "UNCOMMON", "SERENITY", "SERENITY_UNCOMMON", "Casts %B on friendly target.", "TRUE", "FALSE", "TRUE", "SKELETON_WARLORD", "10"));
			this.Rows.Add(new SpellsRow("SERENITY_RARE", "Serenity", "PRIEST", "3", "0", "1", "0", "RARE", "SERENITY", "SERENITY_RARE", "Casts %B on friendly target.", "TRUE", "FALSE", "TRUE", "SKELETON_WARLORD", "10"));
			this.Rows.Add(new SpellsRow("SERENITY_EPIC", "Serenity", "PRIEST", "2", "0", "1", "0", "EPIC", "SERENITY", "SERENITY_EPIC", "Casts %B on friendly target.", "TRUE", "FALSE", "TRUE", "SKELETON_WARLORD", "10"));
			// Index 147, the last append; Rows.Count ends at 148, equal to the enum's member count
			// and rowNames.Length.
			this.Rows.Add(new SpellsRow("SERENITY_LEGENDARY", "Serenity", "PRIEST", "1", "0", "1", "0", "LEGENDARY", "SERENITY", "SERENITY_LEGENDARY", "Casts %B on friendly target.", "TRUE", "FALSE", "TRUE", "SKELETON_WARLORD", "10"));
		}
		/// <summary>
		/// Resolves a row from its enum name: Enum.Parse turns the text into a rowIds value, the
		/// cast gives the list index, and Rows supplies the row through the IGoogle2uRow interface.
		/// Parsing is case-sensitive, so "FIREBOLT" finds index 51 but "Firebolt" fails. On failure
		/// it logs to Unity's console and returns null, so callers must check the result.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow result = null;
			try
			{
				// Enum.Parse also accepts a numeric string: "51" yields FIREBOLT. A number with no
				// member, such as "148", parses without error, and the list indexer then throws
				// ArgumentOutOfRangeException, which derives from ArgumentException and so reaches
				// the catch below as well.
				result = this.Rows[(int)((Spells.rowIds)Enum.Parse(typeof(Spells.rowIds), in_RowString))];
			}
			catch (ArgumentException)
			{
				// Reached for unknown names, blank text, null input (ArgumentNullException is an
				// ArgumentException) and numbers outside 0 to 147. With null input the
				// concatenation adds nothing, so the logged message begins with " is not a
				// member".
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null unless the parse and the index both succeeded; for these failures the log entry
			// is the only signal, and no exception reaches the caller.
			return result;
		}
		/// <summary>
		/// Skips parsing: the enum value is cast straight to the list index, so rowIds.PUNCH_PRIEST
		/// returns Rows[92]. Only declared members, 0 to 147, map to positions inside the list; a
		/// value made by casting an arbitrary integer, such as (rowIds)200, has no row.
		/// </summary>
		public IGoogle2uRow GetGenRow(Spells.rowIds in_RowID)
		{
			IGoogle2uRow result = null;
			try
			{
				// The row is handed back as IGoogle2uRow; callers that need SpellsRow's own
				// members should use GetRow, which returns the concrete type without a cast.
				result = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return result;
		}
		/// <summary>
		/// Same index lookup as the enum overload of GetGenRow but typed as SpellsRow. Example:
		/// GetRow(rowIds.MIND_BLAST_RARE) gives Rows[140], the row whose fifth value is 28.
		/// </summary>
		public SpellsRow GetRow(Spells.rowIds in_RowID)
		{
			SpellsRow result = null;
			try
			{
				// Relies on the constructor having appended rows in enum order; the enum's integer
				// value is used unchanged as the list position.
				result = this.Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			// The returned reference is the row object held in Rows, not a copy, so any change
			// made through it is seen by every other user of Instance.
			return result;
		}
		/// <summary>
		/// Typed counterpart of the string GetGenRow, with the same parse-then-index path, case
		/// sensitivity, numeric-string handling and null result on failure. GetRow("HEAL_EPIC")
		/// parses to 101 and returns the HEAL row whose fifth value is 28.
		/// </summary>
		public SpellsRow GetRow(string in_RowString)
		{
			SpellsRow result = null;
			try
			{
				// Two failures share the catch below: a parse failure from Enum.Parse, and an
				// index failure from Rows when a numeric string names no member.
				result = this.Rows[(int)((Spells.rowIds)Enum.Parse(typeof(Spells.rowIds), in_RowString))];
			}
			catch (ArgumentException)
			{
				// Logs the rejected text and falls through, so the method returns null instead of
				// throwing.
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}
		/// <summary>
		/// Holds the singleton. Because it declares a static constructor, the runtime initialises
		/// it on first access to its members, not at an earlier moment of its choosing, so the
		/// spell table is built only when Instance is first read.
		/// </summary>
		private class NestedSpells
		{
			/// <summary>
			/// Assigned once in the static constructor; readonly blocks reassignment of the field,
			/// but the Spells object it holds, including its public Rows and rowNames, stays
			/// mutable.
			/// </summary>
			internal static readonly Spells instance;
			static NestedSpells()
			{
				// A nested class may call the private Spells constructor. If that constructor
				// threw, the type initializer would fail and later reads of Instance would raise
				// TypeInitializationException rather than retry.
				Spells.NestedSpells.instance = new Spells();
			}
			/// <summary>
			/// Creating a NestedSpells object has no effect on the table, which lives only in the
			/// static field.
			/// </summary>
			public NestedSpells()
			{
			}
		}
	}
}
