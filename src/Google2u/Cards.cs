/*
 * Holds a fixed in-memory table of 164 card rows, built once and shared through a single instance.
 * The rows form 41 groups of four, one row per level from 0 to 3. The private constructor adds the
 * rows to Rows in the exact order of the rowIds enumeration, so each enum value is also that row's
 * list index. rowNames repeats the same ids in the same order. Callers take Cards.Instance and
 * look up a row either by a rowIds value or by its id string, which Enum.Parse turns into that
 * index. GetRow returns the concrete CardsRow and GetGenRow returns the IGoogle2uRow interface;
 * when a string names no row, the string overloads log through Unity's Debug.LogError and return
 * null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google2u {
	// Row Definition
	public sealed class Cards : IGoogle2uDB
	{
		/// <summary>
		/// Lists every row id in the same order as the rowIds values and the rows the constructor
		/// adds. So rowNames[i], the name of (rowIds)i and the first argument of Rows[i] are the
		/// same text; for example rowNames[10], rowIds.RAT_LVL_2 and the third Rat row all read
		/// RAT_LVL_2. The array holds 164 entries, four per group in level order. It is a public,
		/// writable array, so reordering or editing it breaks that match. Adding a card means
		/// adding a name here, a value in rowIds and a row in the constructor, all at the same
		/// position.
		/// </summary>
		public string[] rowNames = new string[]{
			"SKELETON_LVL_0",
			"SKELETON_LVL_1",
			"SKELETON_LVL_2",
			"SKELETON_LVL_3",
			"BLACK_TIGER_LVL_0",
			"BLACK_TIGER_LVL_1",
			"BLACK_TIGER_LVL_2",
			"BLACK_TIGER_LVL_3",
			"RAT_LVL_0",
			"RAT_LVL_1",
			"RAT_LVL_2",
			"RAT_LVL_3",
			"SLIME_LVL_0",
			"SLIME_LVL_1",
			"SLIME_LVL_2",
			"SLIME_LVL_3",
			"MAGE_LVL_0",
			"MAGE_LVL_1",
			"MAGE_LVL_2",
			"MAGE_LVL_3",
			"ESSENCE_LVL_0",
			"ESSENCE_LVL_1",
			"ESSENCE_LVL_2",
			"ESSENCE_LVL_3",
			"ASSASSIN_LVL_0",
			"ASSASSIN_LVL_1",
			"ASSASSIN_LVL_2",
			"ASSASSIN_LVL_3",
			"GARGOYLE_LVL_0",
			"GARGOYLE_LVL_1",
			"GARGOYLE_LVL_2",
			"GARGOYLE_LVL_3",
			"SPECTRE_LVL_0",
			"SPECTRE_LVL_1",
			"SPECTRE_LVL_2",
			"SPECTRE_LVL_3",
			"OGRE_LVL_0",
			"OGRE_LVL_1",
			"OGRE_LVL_2",
			"OGRE_LVL_3",
			"SPIDER_LVL_0",
			"SPIDER_LVL_1",
			"SPIDER_LVL_2",
			"SPIDER_LVL_3",
			"BERSERKER_LVL_0",
			"BERSERKER_LVL_1",
			"BERSERKER_LVL_2",
			"BERSERKER_LVL_3",
			"VAMPIRE_LVL_0",
			"VAMPIRE_LVL_1",
			"VAMPIRE_LVL_2",
			"VAMPIRE_LVL_3",
			"WARLOCK_LVL_0",
			"WARLOCK_LVL_1",
			"WARLOCK_LVL_2",
			"WARLOCK_LVL_3",
			"ENT_LVL_0",
			"ENT_LVL_1",
			"ENT_LVL_2",
			"ENT_LVL_3",
			"ALIEN_LVL_0",
			"ALIEN_LVL_1",
			"ALIEN_LVL_2",
			"ALIEN_LVL_3",
			"WARRIOR_LVL_0",
			"WARRIOR_LVL_1",
			"WARRIOR_LVL_2",
			"WARRIOR_LVL_3",
			"ICE_LVL_0",
			"ICE_LVL_1",
			"ICE_LVL_2",
			"ICE_LVL_3",
			"ANCIENT_LVL_0",
			"ANCIENT_LVL_1",
			"ANCIENT_LVL_2",
			"ANCIENT_LVL_3",
			"FLAMINGSKULL_LVL_0",
			"FLAMINGSKULL_LVL_1",
			"FLAMINGSKULL_LVL_2",
			"FLAMINGSKULL_LVL_3",
			"DRAKE_LVL_0",
			"DRAKE_LVL_1",
			"DRAKE_LVL_2",
			"DRAKE_LVL_3",
			"BEAST_LVL_0",
			"BEAST_LVL_1",
			"BEAST_LVL_2",
			"BEAST_LVL_3",
			"PALADIN_LVL_0",
			"PALADIN_LVL_1",
			"PALADIN_LVL_2",
			"PALADIN_LVL_3",
			"MINOTAUR_LVL_0",
			"MINOTAUR_LVL_1",
			"MINOTAUR_LVL_2",
			"MINOTAUR_LVL_3",
			"SKELETONKING_LVL_0",
			"SKELETONKING_LVL_1",
			"SKELETONKING_LVL_2",
			"SKELETONKING_LVL_3",
			"SHAMAN_LVL_0",
			"SHAMAN_LVL_1",
			"SHAMAN_LVL_2",
			"SHAMAN_LVL_3",
			"BEHOLDER_LVL_0",
			"BEHOLDER_LVL_1",
			"BEHOLDER_LVL_2",
			"BEHOLDER_LVL_3",
			"BLIZZARD_LVL_0",
			"BLIZZARD_LVL_1",
			"BLIZZARD_LVL_2",
			"BLIZZARD_LVL_3",
			"DEVIL_LVL_0",
			"DEVIL_LVL_1",
			"DEVIL_LVL_2",
			"DEVIL_LVL_3",
			"DRAGON_LVL_0",
			"DRAGON_LVL_1",
			"DRAGON_LVL_2",
			"DRAGON_LVL_3",
			"TOMB_LVL_0",
			"TOMB_LVL_1",
			"TOMB_LVL_2",
			"TOMB_LVL_3",
			"TESTCARD_LVL_0",
			"TESTCARD_LVL_1",
			"TESTCARD_LVL_2",
			"TESTCARD_LVL_3",
			"ANGEL_LVL_0",
			"ANGEL_LVL_1",
			"ANGEL_LVL_2",
			"ANGEL_LVL_3",
			"SCARLET_LVL_0",
			"SCARLET_LVL_1",
			"SCARLET_LVL_2",
			"SCARLET_LVL_3",
			"ESSENCE_BIG_LVL_0",
			"ESSENCE_BIG_LVL_1",
			"ESSENCE_BIG_LVL_2",
			"ESSENCE_BIG_LVL_3",
			"BUTCHER_LVL_0",
			"BUTCHER_LVL_1",
			"BUTCHER_LVL_2",
			"BUTCHER_LVL_3",
			"CERBERUS_LVL_0",
			"CERBERUS_LVL_1",
			"CERBERUS_LVL_2",
			"CERBERUS_LVL_3",
			"TOWERGUARD_LVL_0",
			"TOWERGUARD_LVL_1",
			"TOWERGUARD_LVL_2",
			"TOWERGUARD_LVL_3",
			"DEATHKNIGHT_LVL_0",
			"DEATHKNIGHT_LVL_1",
			"DEATHKNIGHT_LVL_2",
			"DEATHKNIGHT_LVL_3",
			"PHOENIX_LVL_0",
			"PHOENIX_LVL_1",
			"PHOENIX_LVL_2",
			"PHOENIX_LVL_3",
			"GUARDIAN_LVL_0",
			"GUARDIAN_LVL_1",
			"GUARDIAN_LVL_2",
			"GUARDIAN_LVL_3",
			};


		/// <summary>
		/// Holds the table, one CardsRow per rowIds value, and only the constructor fills it. The
		/// position in this list is the lookup key: every accessor converts a row id to an int and
		/// indexes straight into the list, with no search by name. The list must therefore stay in
		/// rowIds order and hold all 164 rows. The field is public, so a Remove or Insert by
		/// outside code would shift every later row; GetRow(rowIds.RAT_LVL_2) would then stop
		/// returning the row whose first value is RAT_LVL_2.
		/// </summary>
		public List<CardsRow> Rows = new List<CardsRow>();

		
		/// <summary>
		/// Gives each row id an explicit integer equal to that row's index in Rows and rowNames.
		/// Values run from 0 to 163 with no gaps, laid out as 4 × group + level. The group is the
		/// card's position in the table (Skeleton 0, Werewolf 1, Rat 2, and so on) and the level is
		/// the LVL digit. For example, BLIZZARD is group 27, so BLIZZARD_LVL_3 = 4 × 27 + 3 = 111.
		/// The member names are the exact strings Enum.Parse accepts in the string lookups. The
		/// same spellings appear inside row data wherever one card refers to another.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// Starting at zero matches List indexing, so this value selects the first row the
			/// constructor adds. The Skeleton rows fill 0 to 3. SKELETON_LVL_0 and SKELETON_LVL_3
			/// are also named inside Vampire and Tomb row data, so renaming these members would
			/// make those strings fail Enum.Parse.
			/// </summary>
			SKELETON_LVL_0 = 0,
			SKELETON_LVL_1 = 1,
			SKELETON_LVL_2 = 2,
			SKELETON_LVL_3 = 3,
			/// <summary>
			/// Ids need not match display names. This group's rows carry the name Werewolf, just as
			/// SPECTRE rows say Banshee, ALIEN says Antman, ICE says Frost Lord, DRAKE says Draco,
			/// DEVIL says Balrog and DRAGON says Epoch Lord. Every lookup in this class goes by
			/// these id names, never by the display names in the second argument.
			/// </summary>
			BLACK_TIGER_LVL_0 = 4,
			BLACK_TIGER_LVL_1 = 5,
			BLACK_TIGER_LVL_2 = 6,
			BLACK_TIGER_LVL_3 = 7,
			RAT_LVL_0 = 8,
			RAT_LVL_1 = 9,
			RAT_LVL_2 = 10,
			RAT_LVL_3 = 11,
			SLIME_LVL_0 = 12,
			SLIME_LVL_1 = 13,
			SLIME_LVL_2 = 14,
			SLIME_LVL_3 = 15,
			MAGE_LVL_0 = 16,
			MAGE_LVL_1 = 17,
			MAGE_LVL_2 = 18,
			MAGE_LVL_3 = 19,
			ESSENCE_LVL_0 = 20,
			ESSENCE_LVL_1 = 21,
			ESSENCE_LVL_2 = 22,
			ESSENCE_LVL_3 = 23,
			ASSASSIN_LVL_0 = 24,
			ASSASSIN_LVL_1 = 25,
			ASSASSIN_LVL_2 = 26,
			ASSASSIN_LVL_3 = 27,
			GARGOYLE_LVL_0 = 28,
			GARGOYLE_LVL_1 = 29,
			GARGOYLE_LVL_2 = 30,
			GARGOYLE_LVL_3 = 31,
			/// <summary>
			/// The Banshee group fills indexes 32 to 35. SPECTRE_LVL_3 = 35 is the text the Vampire
			/// rows carry in their twentieth argument, so Enum.Parse on that text resolves to row
			/// 35.
			/// </summary>
			SPECTRE_LVL_0 = 32,
			SPECTRE_LVL_1 = 33,
			SPECTRE_LVL_2 = 34,
			SPECTRE_LVL_3 = 35,
			OGRE_LVL_0 = 36,
			OGRE_LVL_1 = 37,
			OGRE_LVL_2 = 38,
			OGRE_LVL_3 = 39,
			SPIDER_LVL_0 = 40,
			SPIDER_LVL_1 = 41,
			SPIDER_LVL_2 = 42,
			SPIDER_LVL_3 = 43,
			BERSERKER_LVL_0 = 44,
			BERSERKER_LVL_1 = 45,
			BERSERKER_LVL_2 = 46,
			BERSERKER_LVL_3 = 47,
			VAMPIRE_LVL_0 = 48,
			VAMPIRE_LVL_1 = 49,
			VAMPIRE_LVL_2 = 50,
			VAMPIRE_LVL_3 = 51,
			WARLOCK_LVL_0 = 52,
			WARLOCK_LVL_1 = 53,
			WARLOCK_LVL_2 = 54,
			WARLOCK_LVL_3 = 55,
			ENT_LVL_0 = 56,
			ENT_LVL_1 = 57,
			ENT_LVL_2 = 58,
			ENT_LVL_3 = 59,
			ALIEN_LVL_0 = 60,
			ALIEN_LVL_1 = 61,
			ALIEN_LVL_2 = 62,
			ALIEN_LVL_3 = 63,
			WARRIOR_LVL_0 = 64,
			WARRIOR_LVL_1 = 65,
			WARRIOR_LVL_2 = 66,
			WARRIOR_LVL_3 = 67,
			/// <summary>
			/// The Frost Lord group fills 68 to 71. ICE_LVL_3 = 71 is the id that the level-3
			/// Blizzard row names in its twelfth argument.
			/// </summary>
			ICE_LVL_0 = 68,
			ICE_LVL_1 = 69,
			ICE_LVL_2 = 70,
			ICE_LVL_3 = 71,
			ANCIENT_LVL_0 = 72,
			ANCIENT_LVL_1 = 73,
			ANCIENT_LVL_2 = 74,
			ANCIENT_LVL_3 = 75,
			FLAMINGSKULL_LVL_0 = 76,
			FLAMINGSKULL_LVL_1 = 77,
			FLAMINGSKULL_LVL_2 = 78,
			FLAMINGSKULL_LVL_3 = 79,
			DRAKE_LVL_0 = 80,
			DRAKE_LVL_1 = 81,
			DRAKE_LVL_2 = 82,
			DRAKE_LVL_3 = 83,
			BEAST_LVL_0 = 84,
			BEAST_LVL_1 = 85,
			BEAST_LVL_2 = 86,
			BEAST_LVL_3 = 87,
			PALADIN_LVL_0 = 88,
			PALADIN_LVL_1 = 89,
			PALADIN_LVL_2 = 90,
			PALADIN_LVL_3 = 91,
			MINOTAUR_LVL_0 = 92,
			MINOTAUR_LVL_1 = 93,
			MINOTAUR_LVL_2 = 94,
			MINOTAUR_LVL_3 = 95,
			/// <summary>
			/// The Skeleton King group fills 96 to 99. The level-2 and level-3 rows of this group
			/// name SKELETONKING_LVL_1 (97) and SKELETONKING_LVL_2 (98) in their twelfth argument,
			/// each one step below its own value. The TOMB_LVL_1 row names SKELETONKING_LVL_3 (99)
			/// in its twentieth.
			/// </summary>
			SKELETONKING_LVL_0 = 96,
			SKELETONKING_LVL_1 = 97,
			SKELETONKING_LVL_2 = 98,
			SKELETONKING_LVL_3 = 99,
			SHAMAN_LVL_0 = 100,
			SHAMAN_LVL_1 = 101,
			SHAMAN_LVL_2 = 102,
			SHAMAN_LVL_3 = 103,
			/// <summary>
			/// The Beholder group fills 104 to 107. Shaman rows point at BEHOLDER_LVL_2 (106) and
			/// BEHOLDER_LVL_3 (107), while Beholder rows point back at SHAMAN_LVL_3 (103), so these
			/// two groups refer to each other.
			/// </summary>
			BEHOLDER_LVL_0 = 104,
			BEHOLDER_LVL_1 = 105,
			BEHOLDER_LVL_2 = 106,
			BEHOLDER_LVL_3 = 107,
			BLIZZARD_LVL_0 = 108,
			BLIZZARD_LVL_1 = 109,
			BLIZZARD_LVL_2 = 110,
			BLIZZARD_LVL_3 = 111,
			DEVIL_LVL_0 = 112,
			DEVIL_LVL_1 = 113,
			DEVIL_LVL_2 = 114,
			DEVIL_LVL_3 = 115,
			DRAGON_LVL_0 = 116,
			DRAGON_LVL_1 = 117,
			DRAGON_LVL_2 = 118,
			DRAGON_LVL_3 = 119,
			TOMB_LVL_0 = 120,
			TOMB_LVL_1 = 121,
			TOMB_LVL_2 = 122,
			TOMB_LVL_3 = 123,
			/// <summary>
			/// The rows named Dummy fill 124 to 127. They sit in the middle of the table, so every
			/// later id (ANGEL onward, 128 to 163) depends on these four slots staying in place.
			/// </summary>
			TESTCARD_LVL_0 = 124,
			TESTCARD_LVL_1 = 125,
			TESTCARD_LVL_2 = 126,
			TESTCARD_LVL_3 = 127,
			ANGEL_LVL_0 = 128,
			ANGEL_LVL_1 = 129,
			ANGEL_LVL_2 = 130,
			ANGEL_LVL_3 = 131,
			SCARLET_LVL_0 = 132,
			SCARLET_LVL_1 = 133,
			SCARLET_LVL_2 = 134,
			SCARLET_LVL_3 = 135,
			/// <summary>
			/// The Elder Orb group sits here rather than next to the first ESSENCE group because
			/// ids follow insertion order, not kind. Inserting a group anywhere but the end would
			/// renumber every later id.
			/// </summary>
			ESSENCE_BIG_LVL_0 = 136,
			ESSENCE_BIG_LVL_1 = 137,
			ESSENCE_BIG_LVL_2 = 138,
			ESSENCE_BIG_LVL_3 = 139,
			BUTCHER_LVL_0 = 140,
			BUTCHER_LVL_1 = 141,
			BUTCHER_LVL_2 = 142,
			BUTCHER_LVL_3 = 143,
			CERBERUS_LVL_0 = 144,
			CERBERUS_LVL_1 = 145,
			CERBERUS_LVL_2 = 146,
			CERBERUS_LVL_3 = 147,
			TOWERGUARD_LVL_0 = 148,
			TOWERGUARD_LVL_1 = 149,
			TOWERGUARD_LVL_2 = 150,
			TOWERGUARD_LVL_3 = 151,
			DEATHKNIGHT_LVL_0 = 152,
			DEATHKNIGHT_LVL_1 = 153,
			DEATHKNIGHT_LVL_2 = 154,
			DEATHKNIGHT_LVL_3 = 155,
			PHOENIX_LVL_0 = 156,
			PHOENIX_LVL_1 = 157,
			PHOENIX_LVL_2 = 158,
			PHOENIX_LVL_3 = 159,
			GUARDIAN_LVL_0 = 160,
			GUARDIAN_LVL_1 = 161,
			GUARDIAN_LVL_2 = 162,
			/// <summary>
			/// This is the last and highest value, so Rows.Count is 164, one more than this. A
			/// numeric string above 163 can still pass Enum.Parse. The string lookups therefore
			/// also catch the out-of-range index that follows; ArgumentOutOfRangeException derives
			/// from ArgumentException.
			/// </summary>
			GUARDIAN_LVL_3 = 163,
			}


		/// <summary>
		/// The constructor has no access modifier, so it is private by C# default, and only the
		/// nested holder below can run it. It builds the whole table in one pass: 164 Add calls in
		/// rowIds order, each passing 31 strings to CardsRow, numbers and TRUE/FALSE included. The
		/// order of these calls is the indexing contract: the n-th Add must be the row whose first
		/// argument is the name of rowIds value n. Values reach CardsRow's parameters by position
		/// alone, so every row must keep the same 31-slot layout.
		/// </summary>
		Cards()
		{
		// This row is index 0. Reading the slots against each row's own texts gives this layout:
		// the row id, the display name, three numbers, then the level digit (0 here, 3 in LVL_3
		// rows). The seventh slot is a lone flag. The eighth, tenth and thirteenth flags each come
		// with a number, and the tenth also with a row id. The fifteenth is another lone flag,
		// then the rarity word, an ability tag with two numbers, and two row-id slots. Three
		// groups of ability name, description and sprite name follow, and the card's sprite name
		// comes last.
		Rows.Add(new CardsRow ("SKELETON_LVL_0","Skeleton","8","3","30","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		Rows.Add(new CardsRow ("SKELETON_LVL_1","Skeleton","10","4","40","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		Rows.Add(new CardsRow ("SKELETON_LVL_2","Skeleton","12","5","50","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		// This is the only Skeleton row whose tenth slot is TRUE. It sets the eleventh to 20 and
		// the twelfth to its own id, which agrees with the "Will of Forsaken … 20% chance to
		// revive" text carried by every Skeleton row. Traced: GetRow("SKELETON_LVL_3") gives
		// Enum.Parse → 3 → Rows[3], which is this same row. The third and fourth numbers repeat
		// level 2's 12 and 5, while the fifth rises from 50 to 60.
		Rows.Add(new CardsRow ("SKELETON_LVL_3","Skeleton","12","5","60","3","FALSE","FALSE","0","TRUE","20","SKELETON_LVL_3","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		Rows.Add(new CardsRow ("BLACK_TIGER_LVL_0","Werewolf","8","2","40","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		// The seventh slot turns TRUE from level 1 on, while level 0 above keeps FALSE. That flag
		// agrees with the "Taunt(passive)" text listed first for this group. Its index is 4 × 1 +
		// 1 = 5.
		Rows.Add(new CardsRow ("BLACK_TIGER_LVL_1","Werewolf","8","2","50","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		Rows.Add(new CardsRow ("BLACK_TIGER_LVL_2","Werewolf","14","2","60","2","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		Rows.Add(new CardsRow ("BLACK_TIGER_LVL_3","Werewolf","20","2","70","3","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		// Rat rows fill indexes 8 to 11. Their fifth slot climbs by 10 per level (10, 20, 30, 40),
		// and their level digit again matches the LVL suffix. That digit is written out per row,
		// not derived from the id.
		Rows.Add(new CardsRow ("RAT_LVL_0","Rat","4","3","10","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("RAT_LVL_1","Rat","6","3","20","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("RAT_LVL_2","Rat","6","4","30","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("RAT_LVL_3","Rat","8","5","40","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("SLIME_LVL_0","Slime","5","2","20","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		Rows.Add(new CardsRow ("SLIME_LVL_1","Slime","7","3","30","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		Rows.Add(new CardsRow ("SLIME_LVL_2","Slime","11","3","40","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		// Only the level-3 Slime row fills the ability tag: WEAKNESS with 0 and 2. These match the
		// "lowered by 2 (0 turn cooldown)" text. Reading across rows, the first number after a tag
		// follows the cooldown in the description and the second follows the amount. Levels 0 to 2
		// carry NONE with zeros even though they list the same spell text.
		Rows.Add(new CardsRow ("SLIME_LVL_3","Slime","11","3","50","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","WEAKNESS","0","2","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		Rows.Add(new CardsRow ("MAGE_LVL_0","Fire Mage","8","4","50","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		// At level 1 the Fire Mage tag is MASS_DMG with 3 and 3, which pairs with "Firebolt … 3
		// damage … (3 turns cooldown)". All four Mage rows carry the same three ability texts.
		// Only the tag and numbers differ between levels, and level 0 has none.
		Rows.Add(new CardsRow ("MAGE_LVL_1","Fire Mage","8","4","60","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","MASS_DMG","3","3","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		Rows.Add(new CardsRow ("MAGE_LVL_2","Fire Mage","8","4","70","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","MASS_DMG","3","5","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		// At level 3 the pair becomes 3 and 10, matching the Pyroblast text. Level 2 carries 3 and
		// 5 (Fireball). So the damage number climbs 3 → 5 → 10 across levels 1 to 3 while the
		// cooldown number stays at 3.
		Rows.Add(new CardsRow ("MAGE_LVL_3","Fire Mage","8","4","80","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","MASS_DMG","3","10","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		// The first Dust Orb row is index 20. The third and fourth slots are 1 and 1 on every orb
		// row. The fifth slot grows steeply with level: 300, 500, 1000, 1750 across indexes 20 to
		// 23.
		Rows.Add(new CardsRow ("ESSENCE_LVL_0","Dust Orb","1","1","300","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("ESSENCE_LVL_1","Dust Orb","1","1","500","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("ESSENCE_LVL_2","Dust Orb","1","1","1000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("ESSENCE_LVL_3","Dust Orb","1","1","1750","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("ASSASSIN_LVL_0","Assassin","9","3","60","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		Rows.Add(new CardsRow ("ASSASSIN_LVL_1","Assassin","9","6","70","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		// At level 2 the Assassin row gets LOWEST_HP_DMG with 1 and 3, matching "Assassinate I …
		// -3 HP (1 turn cooldown)".
		Rows.Add(new CardsRow ("ASSASSIN_LVL_2","Assassin","9","6","80","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","LOWEST_HP_DMG","1","3","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		// At level 3 the cooldown number drops to 0 and the amount stays 3, matching the
		// Assassinate II text. Levels 0 and 1 carry no tag.
		Rows.Add(new CardsRow ("ASSASSIN_LVL_3","Assassin","9","6","90","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","LOWEST_HP_DMG","0","3","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		Rows.Add(new CardsRow ("GARGOYLE_LVL_0","Gargoyle","10","4","70","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Regeneration","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		Rows.Add(new CardsRow ("GARGOYLE_LVL_1","Gargoyle","10","4","80","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","HEAL","0","3","NONE","NONE","Regeneration","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		Rows.Add(new CardsRow ("GARGOYLE_LVL_2","Gargoyle","12","5","90","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","HEAL","0","3","NONE","NONE","Regeneration","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		Rows.Add(new CardsRow ("GARGOYLE_LVL_3","Gargoyle","16","5","100","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","HEAL","0","3","NONE","NONE","Regeneration","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		Rows.Add(new CardsRow ("SPECTRE_LVL_0","Banshee","10","5","80","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		// At level 1 the Banshee row turns the tenth slot TRUE with 20 and names its own id. This
		// mirrors the "20% chance to revive" text of its first ability.
		Rows.Add(new CardsRow ("SPECTRE_LVL_1","Banshee","10","5","90","1","FALSE","FALSE","0","TRUE","20","SPECTRE_LVL_1","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		Rows.Add(new CardsRow ("SPECTRE_LVL_2","Banshee","10","5","100","2","FALSE","FALSE","0","TRUE","33","SPECTRE_LVL_2","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		// Across Banshee levels 1 to 3 the eleventh slot runs 20, 33, 50. That lines up with Will
		// of Forsaken I, II and III, and each row names itself in the twelfth slot. This row
		// (index 35) is also the target that Vampire rows name.
		Rows.Add(new CardsRow ("SPECTRE_LVL_3","Banshee","10","5","110","3","FALSE","FALSE","0","TRUE","50","SPECTRE_LVL_3","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		Rows.Add(new CardsRow ("OGRE_LVL_0","Ogre","14","3","90","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		Rows.Add(new CardsRow ("OGRE_LVL_1","Ogre","14","3","100","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		Rows.Add(new CardsRow ("OGRE_LVL_2","Ogre","22","3","110","2","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		Rows.Add(new CardsRow ("OGRE_LVL_3","Ogre","30","3","120","3","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		Rows.Add(new CardsRow ("SPIDER_LVL_0","Acid Spider","9","4","100","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		// From level 1 the spider sets the thirteenth slot TRUE with 25, echoing "25% chance to
		// remove Taunt" in the Acid Jaw text. Level 0 keeps FALSE and 0.
		Rows.Add(new CardsRow ("SPIDER_LVL_1","Acid Spider","9","4","110","1","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		Rows.Add(new CardsRow ("SPIDER_LVL_2","Acid Spider","13","4","120","2","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		// Level 3 adds RANDOM_DMG with 3 and 5 to the flag above, which pairs with "Acid Spit … 5
		// damage to random enemy (3 turns cooldown)".
		Rows.Add(new CardsRow ("SPIDER_LVL_3","Acid Spider","13","4","130","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","UNCOMMON","RANDOM_DMG","3","5","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		Rows.Add(new CardsRow ("BERSERKER_LVL_0","Berserker","10","4","150","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		Rows.Add(new CardsRow ("BERSERKER_LVL_1","Berserker","12","7","160","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		Rows.Add(new CardsRow ("BERSERKER_LVL_2","Berserker","14","10","170","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		// Only level 3 carries MIGHT with 2 and 6, matching "Might II … +6 ATK (2 turns
		// cooldown)". Frost Lord level 2 uses the same tag with 3 and 6.
		Rows.Add(new CardsRow ("BERSERKER_LVL_3","Berserker","14","10","180","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MIGHT","2","6","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		Rows.Add(new CardsRow ("VAMPIRE_LVL_0","Vampire","10","2","160","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		// From level 1 Vampire rows use SACRAFICE with cooldown 3 and amount 0, and they fill both
		// id slots. The twentieth is SPECTRE_LVL_3 (index 35) and the twenty-first is
		// SKELETON_LVL_0 (index 0). This agrees with the text "Caster transforms to Banshee(lvl3)
		// and Random enemy is transformed into Skeleton". These are the only rows where the
		// twenty-first slot is not NONE.
		Rows.Add(new CardsRow ("VAMPIRE_LVL_1","Vampire","10","2","170","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","SACRAFICE","3","0","SPECTRE_LVL_3","SKELETON_LVL_0","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		Rows.Add(new CardsRow ("VAMPIRE_LVL_2","Vampire","15","3","180","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","SACRAFICE","3","0","SPECTRE_LVL_3","SKELETON_LVL_0","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		Rows.Add(new CardsRow ("VAMPIRE_LVL_3","Vampire","20","4","190","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","SACRAFICE","3","0","SPECTRE_LVL_3","SKELETON_LVL_0","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		Rows.Add(new CardsRow ("WARLOCK_LVL_0","Warlock","8","1","170","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness III(spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		// At level 1 the Warlock gets MASS_WEAKNESS with 3 and 1, pairing with "Curse of Weakness
		// I … -1 ATK (3 turn cooldown)".
		Rows.Add(new CardsRow ("WARLOCK_LVL_1","Warlock","12","1","180","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MASS_WEAKNESS","3","1","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness III(spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		Rows.Add(new CardsRow ("WARLOCK_LVL_2","Warlock","16","1","190","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MASS_WEAKNESS","3","2","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness III(spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		// Levels 2 and 3 carry 3/2 and 4/4, so the amount climbs 1 → 2 → 4 and the cooldown rises
		// to 4 only at the top level. These match Curse of Weakness II and III.
		Rows.Add(new CardsRow ("WARLOCK_LVL_3","Warlock","20","1","200","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MASS_WEAKNESS","4","4","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Dargon Wish(Spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		Rows.Add(new CardsRow ("ENT_LVL_0","Ent","20","3","180","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		Rows.Add(new CardsRow ("ENT_LVL_1","Ent","30","3","190","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		Rows.Add(new CardsRow ("ENT_LVL_2","Ent","40","3","200","2","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		// Only level 3 of the Ent sets the eighth slot TRUE with 8, agreeing with "Barkskin I …
		// Damage taken cannot exceed 8 HP". Levels 1 to 3 all set the seventh-slot flag that Ent's
		// first ability text describes as forced targeting.
		Rows.Add(new CardsRow ("ENT_LVL_3","Ent","40","3","210","3","TRUE","TRUE","8","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		Rows.Add(new CardsRow ("ALIEN_LVL_0","Antman","13","4","190","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		Rows.Add(new CardsRow ("ALIEN_LVL_1","Antman","18","5","200","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		Rows.Add(new CardsRow ("ALIEN_LVL_2","Antman","18","8","210","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		Rows.Add(new CardsRow ("ALIEN_LVL_3","Antman","28","8","220","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		Rows.Add(new CardsRow ("WARRIOR_LVL_0","Warrior","21","6","450","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		Rows.Add(new CardsRow ("WARRIOR_LVL_1","Warrior","31","9","470","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		Rows.Add(new CardsRow ("WARRIOR_LVL_2","Warrior","41","12","490","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		// Only level 3 carries HALVE_HEALTH with 3 and 50. The 50 pairs with "HP is halved", and
		// Minotaur level 3 uses 75 for "reduced by 75%". So the amount here reads as a percentage,
		// not a flat number.
		Rows.Add(new CardsRow ("WARRIOR_LVL_3","Warrior","41","12","510","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","HALVE_HEALTH","3","50","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		Rows.Add(new CardsRow ("ICE_LVL_0","Frost Lord","25","4","470","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		Rows.Add(new CardsRow ("ICE_LVL_1","Frost Lord","40","4","490","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		// At level 2 Frost Lord uses MIGHT with 3 and 6, matching "Might I … +6 ATK (3 turns
		// cooldown)".
		Rows.Add(new CardsRow ("ICE_LVL_2","Frost Lord","40","6","510","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MIGHT","3","6","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		// At level 3 the tag changes to MASS_MIGHT with 4 and 6 (Bloodlust, 4 turns). So the tag,
		// not only its numbers, can differ between levels of one card. This row (index 71) is
		// where the level-3 Blizzard row points.
		Rows.Add(new CardsRow ("ICE_LVL_3","Frost Lord","45","8","530","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_MIGHT","4","6","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		Rows.Add(new CardsRow ("ANCIENT_LVL_0","Ancient","30","1","490","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		// From level 1 the Ancient sets both the seventh flag and the eighth flag, with 6. That
		// matches "Barkskin II … forced to target … cannot exceed 6 HP".
		Rows.Add(new CardsRow ("ANCIENT_LVL_1","Ancient","30","1","510","1","TRUE","TRUE","6","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		// Level 2 lowers the eighth slot's number to 5 and adds MASS_WEAKNESS with 2 and 1,
		// pairing with "Glory of Ancient … -1 ATK (2 turn cooldown) … cannot exceed 5 HP".
		Rows.Add(new CardsRow ("ANCIENT_LVL_2","Ancient","30","1","530","2","TRUE","TRUE","5","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_WEAKNESS","2","1","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		// Level 3 lowers the shield number to 4, as in "Barkskin IV". So the number after the
		// eighth flag falls 6 → 5 → 4 as level rises, while the tag numbers stay 2 and 1.
		Rows.Add(new CardsRow ("ANCIENT_LVL_3","Ancient","30","1","550","3","TRUE","TRUE","4","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_WEAKNESS","2","1","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		Rows.Add(new CardsRow ("FLAMINGSKULL_LVL_0","Flaming skull","6","2","510","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		Rows.Add(new CardsRow ("FLAMINGSKULL_LVL_1","Flaming skull","16","5","530","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		Rows.Add(new CardsRow ("FLAMINGSKULL_LVL_2","Flaming skull","16","5","550","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_DMG","0","3","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		Rows.Add(new CardsRow ("FLAMINGSKULL_LVL_3","Flaming skull","16","5","570","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_DMG","0","4","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		Rows.Add(new CardsRow ("DRAKE_LVL_0","Draco","20","4","530","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		Rows.Add(new CardsRow ("DRAKE_LVL_1","Draco","30","4","550","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_HEAL","4","10","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		Rows.Add(new CardsRow ("DRAKE_LVL_2","Draco","40","7","570","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_HEAL","4","10","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		// At level 3 the Draco row adds the tenth flag with 15 and its own id, echoing "Dragon
		// Fury … 15% change to revive". Levels 1 to 3 share MASS_HEAL with 4 and 10 ("healed for
		// 10 HP (4 turn cooldown)").
		Rows.Add(new CardsRow ("DRAKE_LVL_3","Draco","50","10","590","3","FALSE","FALSE","0","TRUE","15","DRAKE_LVL_3","FALSE","0","FALSE","EPIC","MASS_HEAL","4","10","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		Rows.Add(new CardsRow ("BEAST_LVL_0","Beast","20","11","550","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		Rows.Add(new CardsRow ("BEAST_LVL_1","Beast","20","11","570","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","LOWEST_HP_DMG","0","6","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		Rows.Add(new CardsRow ("BEAST_LVL_2","Beast","30","14","590","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","LOWEST_HP_DMG","0","6","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		// Beast rows carry LOWEST_HP_DMG with 0 and 6 from level 1 ("-6 HP (0 turn cooldown)"). At
		// level 3 they also set the thirteenth flag with 25, matching the Bear Stomp text.
		Rows.Add(new CardsRow ("BEAST_LVL_3","Beast","30","14","610","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","EPIC","LOWEST_HP_DMG","0","6","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		Rows.Add(new CardsRow ("PALADIN_LVL_0","Paladin","40","10","2000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		Rows.Add(new CardsRow ("PALADIN_LVL_1","Paladin","40","10","2300","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_HEAL","3","9","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		Rows.Add(new CardsRow ("PALADIN_LVL_2","Paladin","55","15","2600","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_HEAL","3","9","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		// At level 3 the Paladin's MASS_HEAL pair changes from 3/9 to 1/5, matching the third
		// ability "Flash Heal … 5 HP … (1 turn cooldown)" instead of the first "Heal … 9 HP (3
		// turn cooldown)".
		Rows.Add(new CardsRow ("PALADIN_LVL_3","Paladin","55","15","2900","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_HEAL","1","5","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		Rows.Add(new CardsRow ("MINOTAUR_LVL_0","Minotaur","20","15","2100","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		Rows.Add(new CardsRow ("MINOTAUR_LVL_1","Minotaur","20","15","2400","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HALVE_HEALTH","2","50","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		Rows.Add(new CardsRow ("MINOTAUR_LVL_2","Minotaur","35","20","2700","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HALVE_HEALTH","2","50","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		// Only level 3 of the Minotaur raises the HALVE_HEALTH amount from 50 to 75, matching the
		// "Axe Slam III … reduced by 75%" text. Levels 1 and 2 keep 50 with cooldown 2.
		Rows.Add(new CardsRow ("MINOTAUR_LVL_3","Minotaur","35","20","3000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HALVE_HEALTH","2","75","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		Rows.Add(new CardsRow ("SKELETONKING_LVL_0","Skeleton King","80","4","2200","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		Rows.Add(new CardsRow ("SKELETONKING_LVL_1","Skeleton King","100","7","2500","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		// At level 2 the Skeleton King sets the tenth flag with 15 and names SKELETONKING_LVL_1
		// (97), a lower level of itself. This agrees with "revive self as lower level Skeleton
		// King".
		Rows.Add(new CardsRow ("SKELETONKING_LVL_2","Skeleton King","100","7","2800","2","TRUE","FALSE","0","TRUE","15","SKELETONKING_LVL_1","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		// Level 3 names SKELETONKING_LVL_2 (98). Following the twelfth slot from here gives 99 →
		// 98 → 97, and row 97's tenth flag is FALSE, so that chain stops after two steps. This row
		// also adds RANDOM_MIGHT with 2 and 7 (King's Will).
		Rows.Add(new CardsRow ("SKELETONKING_LVL_3","Skeleton King","100","7","3100","3","TRUE","FALSE","0","TRUE","15","SKELETONKING_LVL_2","FALSE","0","FALSE","LEGENDARY","RANDOM_MIGHT","2","7","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		Rows.Add(new CardsRow ("SHAMAN_LVL_0","Shaman","30","10","2300","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		// At level 1 the Shaman sets the tenth flag with 75 and names BEHOLDER_LVL_2 (106),
		// agreeing with "75 % chance to revive self as Level 2 Beholder". Levels 2 and 3 raise the
		// number to 100.
		Rows.Add(new CardsRow ("SHAMAN_LVL_1","Shaman","30","10","2600","1","FALSE","FALSE","0","TRUE","75","BEHOLDER_LVL_2","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		Rows.Add(new CardsRow ("SHAMAN_LVL_2","Shaman","30","10","2900","2","FALSE","FALSE","0","TRUE","100","BEHOLDER_LVL_2","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		// Level 3 also carries SACRAFICE with cooldown 4, amount 0 and BEHOLDER_LVL_3 (107) in the
		// twentieth slot. This pairs with "True form … Transform self into Level 3 Beholder (4
		// turns cooldown)". Here SACRAFICE names the caster's own new form.
		Rows.Add(new CardsRow ("SHAMAN_LVL_3","Shaman","30","10","3200","3","FALSE","FALSE","0","TRUE","100","BEHOLDER_LVL_2","FALSE","0","FALSE","LEGENDARY","SACRAFICE","4","0","BEHOLDER_LVL_3","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		Rows.Add(new CardsRow ("BEHOLDER_LVL_0","Beholder","18","10","500","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		// From level 1 the Beholder carries INSTAKILL with 2 and 1 (Death Ray, 2 turns). The tenth
		// flag is set with 15 and SHAMAN_LVL_3 (103) is named.
		Rows.Add(new CardsRow ("BEHOLDER_LVL_1","Beholder","18","10","2000","1","FALSE","FALSE","0","TRUE","15","SHAMAN_LVL_3","FALSE","0","FALSE","LEGENDARY","INSTAKILL","2","1","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		Rows.Add(new CardsRow ("BEHOLDER_LVL_2","Beholder","18","10","5000","2","FALSE","FALSE","0","TRUE","15","SHAMAN_LVL_3","FALSE","0","FALSE","LEGENDARY","INSTAKILL","2","1","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		// Level 3 raises the number to 100 and still names SHAMAN_LVL_3. Row 103 names
		// BEHOLDER_LVL_2 in turn, and row 106 names SHAMAN_LVL_3 again. So these references form a
		// loop rather than a chain that ends.
		Rows.Add(new CardsRow ("BEHOLDER_LVL_3","Beholder","18","10","5000","3","FALSE","FALSE","0","TRUE","100","SHAMAN_LVL_3","FALSE","0","FALSE","LEGENDARY","INSTAKILL","2","1","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		Rows.Add(new CardsRow ("BLIZZARD_LVL_0","Blizzard","15","5","2400","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		Rows.Add(new CardsRow ("BLIZZARD_LVL_1","Blizzard","15","5","2700","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_SLOW","2","2","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		Rows.Add(new CardsRow ("BLIZZARD_LVL_2","Blizzard","25","8","3000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_SLOW","2","2","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		// At level 3 the Blizzard sets the tenth flag with 100 and names ICE_LVL_3 (71), agreeing
		// with "Meltdown … Transform self into Level 3 Frost Lord upon death". All levels from 1
		// carry MASS_SLOW with 2 and 2.
		Rows.Add(new CardsRow ("BLIZZARD_LVL_3","Blizzard","25","8","3300","3","FALSE","FALSE","0","TRUE","100","ICE_LVL_3","FALSE","0","FALSE","LEGENDARY","MASS_SLOW","2","2","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		Rows.Add(new CardsRow ("DEVIL_LVL_0","Balrog","50","18","7000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		// From level 1 each Balrog row names the Tomb row of its own level: TOMB_LVL_1 (121) here,
		// then 122 and 123. The tenth number is 100 in each. The MASS_DMG pair of 5 and 35 matches
		// "Deals 35 damage … (5 turns cooldown)".
		Rows.Add(new CardsRow ("DEVIL_LVL_1","Balrog","50","18","9000","1","FALSE","FALSE","0","TRUE","100","TOMB_LVL_1","FALSE","0","FALSE","MYTHICAL","MASS_DMG","5","35","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		Rows.Add(new CardsRow ("DEVIL_LVL_2","Balrog","50","18","11000","2","FALSE","FALSE","0","TRUE","100","TOMB_LVL_2","FALSE","0","FALSE","MYTHICAL","MASS_DMG","5","35","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		Rows.Add(new CardsRow ("DEVIL_LVL_3","Balrog","50","18","12000","3","FALSE","FALSE","0","TRUE","100","TOMB_LVL_3","FALSE","0","FALSE","MYTHICAL","MASS_DMG","5","35","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		Rows.Add(new CardsRow ("DRAGON_LVL_0","Epoch Lord","80","25","7000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		// At level 1 the Epoch Lord names itself twice: in the twelfth slot with 10, and as the
		// SACRAFICE target in the twentieth with cooldown 7. This matches "Rebirth self … (7 turns
		// cooldown); 10% change to revive".
		Rows.Add(new CardsRow ("DRAGON_LVL_1","Epoch Lord","80","25","9000","1","FALSE","FALSE","0","TRUE","10","DRAGON_LVL_1","FALSE","0","FALSE","MYTHICAL","SACRAFICE","7","0","DRAGON_LVL_1","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		Rows.Add(new CardsRow ("DRAGON_LVL_2","Epoch Lord","80","25","11000","2","FALSE","FALSE","0","TRUE","15","DRAGON_LVL_2","FALSE","0","FALSE","MYTHICAL","SACRAFICE","6","0","DRAGON_LVL_2","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		Rows.Add(new CardsRow ("DRAGON_LVL_3","Epoch Lord","80","25","12000","3","FALSE","FALSE","0","TRUE","20","DRAGON_LVL_3","FALSE","0","FALSE","MYTHICAL","SACRAFICE","5","0","DRAGON_LVL_3","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		// The first Tomb row is index 120. It sets the tenth flag with 100 and names
		// SKELETON_LVL_3 (3) even at level 0. Unlike most groups, the display name in the second
		// slot changes by level: Skeleton Tomb, Skeleton King Tomb, then Balrog Tomb.
		Rows.Add(new CardsRow ("TOMB_LVL_0","Skeleton Tomb","20","1","4000","0","FALSE","FALSE","0","TRUE","100","SKELETON_LVL_3","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		// At level 1 the Tomb carries SACRAFICE with 2 and 0, naming SKELETONKING_LVL_3 (99). This
		// pairs with "Death Circle I … Transform self into Skeleton King level 3".
		Rows.Add(new CardsRow ("TOMB_LVL_1","Skeleton King Tomb","25","1","6000","1","FALSE","FALSE","0","TRUE","100","SKELETON_LVL_3","FALSE","0","FALSE","MYTHICAL","SACRAFICE","2","0","SKELETONKING_LVL_3","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		// At level 2 the Tomb names TOMB_LVL_1 in the twelfth slot and DEVIL_LVL_1 (113) in the
		// twentieth. Row 113 names TOMB_LVL_1 in turn, so Tomb level n+1 leads to Balrog level n,
		// which leads back to Tomb level n.
		Rows.Add(new CardsRow ("TOMB_LVL_2","Balrog Tomb","30","1","8000","2","FALSE","FALSE","0","TRUE","100","TOMB_LVL_1","FALSE","0","FALSE","MYTHICAL","SACRAFICE","2","0","DEVIL_LVL_1","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		// Level 3 follows the same pattern one step up: it names TOMB_LVL_2 (122) and DEVIL_LVL_2
		// (114), and row 114 names TOMB_LVL_2.
		Rows.Add(new CardsRow ("TOMB_LVL_3","Balrog Tomb","35","1","10000","3","FALSE","FALSE","0","TRUE","100","TOMB_LVL_2","FALSE","0","FALSE","MYTHICAL","SACRAFICE","2","0","DEVIL_LVL_2","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		// The rows named Dummy fill indexes 124 to 127 and reuse RAT_Sprite as their last slot.
		// Only this level-0 row sets the seventh flag. The third slot reads 500, 50, 500, 500
		// across the four levels.
		Rows.Add(new CardsRow ("TESTCARD_LVL_0","Dummy","500","1","10","0","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("TESTCARD_LVL_1","Dummy","50","10","20","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("TESTCARD_LVL_2","Dummy","500","1","30","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("TESTCARD_LVL_3","Dummy","500","1","40","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","","","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add(new CardsRow ("ANGEL_LVL_0","Angel Gabriel","28","10","2500","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		Rows.Add(new CardsRow ("ANGEL_LVL_1","Angel Gabriel","36","10","2800","1","FALSE","FALSE","0","FALSE","0","NONE","TRUE","35","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		Rows.Add(new CardsRow ("ANGEL_LVL_2","Angel Gabriel","44","10","3100","2","FALSE","FALSE","0","FALSE","0","NONE","TRUE","35","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		// From level 1 the Angel sets the thirteenth flag with 35, matching "Holy Sword … 35%
		// chance to remove Taunt". Level 3 adds RESSURECT with cooldown 7 and amount 0, pairing
		// with "Lay on hands … (7 turns cooldown)".
		Rows.Add(new CardsRow ("ANGEL_LVL_3","Angel Gabriel","44","10","3400","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","35","FALSE","LEGENDARY","RESSURECT","7","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		Rows.Add(new CardsRow ("SCARLET_LVL_0","Scarlet Crusader","44","11","8000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		// From level 1 the Scarlet Crusader carries MASS_HEAL with 4 and 12, matching "Greater
		// Heal … 12 HP … (4 turns cooldown)". Levels 1 to 3 keep the same third and fourth
		// numbers, 60 and 17, and only the fifth rises.
		Rows.Add(new CardsRow ("SCARLET_LVL_1","Scarlet Crusader","60","17","10000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","MASS_HEAL","4","12","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		Rows.Add(new CardsRow ("SCARLET_LVL_2","Scarlet Crusader","60","17","12000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","MASS_HEAL","4","12","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		Rows.Add(new CardsRow ("SCARLET_LVL_3","Scarlet Crusader","60","17","13000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","MASS_HEAL","4","12","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		// The Elder Orb rows are indexes 136 to 139, with the same 1 and 1 and the same ability
		// texts as the first orb group. They reuse ESSENCE_Sprite, and their fifth slot runs 10000
		// to 25000.
		Rows.Add(new CardsRow ("ESSENCE_BIG_LVL_0","Elder Orb","1","1","10000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("ESSENCE_BIG_LVL_1","Elder Orb","1","1","15000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("ESSENCE_BIG_LVL_2","Elder Orb","1","1","20000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("ESSENCE_BIG_LVL_3","Elder Orb","1","1","25000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("BUTCHER_LVL_0","Butcher","60","3","9000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP; Butcher's attacks ignores enemy <color=Blue>Shields</color>","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 2;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 30 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		// From level 1 the Butcher sets the seventh flag, the eighth flag with 7, and the
		// fifteenth flag. These three line up with the Slaughterer text: Taunt, "cannot exceed 7
		// HP", and "attacks ignores enemy Shields". Butcher rows are the only ones that set the
		// fifteenth slot.
		Rows.Add(new CardsRow ("BUTCHER_LVL_1","Butcher","60","3","11000","1","TRUE","TRUE","7","FALSE","0","NONE","FALSE","0","TRUE","MYTHICAL","NONE","0","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP; Butcher's attacks ignores enemy <color=Blue>Shields</color>","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 2;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 30 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		Rows.Add(new CardsRow ("BUTCHER_LVL_2","Butcher","90","3","13000","2","TRUE","TRUE","7","FALSE","0","NONE","FALSE","0","TRUE","MYTHICAL","NONE","0","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP; Butcher's attacks ignores enemy <color=Blue>Shields</color>","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 2;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 30 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		// Level 3 adds BUTCHER_CONSUME with cooldown 3 and amount 0, pairing with "Fresh meat! …
		// (3 turns cooldown)". This tag appears on no other row.
		Rows.Add(new CardsRow ("BUTCHER_LVL_3","Butcher","90","3","15000","3","TRUE","TRUE","7","FALSE","0","NONE","FALSE","0","TRUE","MYTHICAL","BUTCHER_CONSUME","3","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP; Butcher's attacks ignores enemy <color=Blue>Shields</color>","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 2;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 30 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		Rows.Add(new CardsRow ("CERBERUS_LVL_0","Cerberus","48","9","9000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 16 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		Rows.Add(new CardsRow ("CERBERUS_LVL_1","Cerberus","48","9","11000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 16 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		Rows.Add(new CardsRow ("CERBERUS_LVL_2","Cerberus","48","9","13000","2","FALSE","FALSE","0","FALSE","0","NONE","TRUE","20","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 16 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		// The Cerberus sets the thirteenth flag with 20 from level 2 ("Hell Bite … 20% chance"),
		// but the eighth flag with 16 only at level 3 ("cannot exceed 16 HP"). Level 3 also adds
		// MASS_MIGHT with 0 and 1.
		Rows.Add(new CardsRow ("CERBERUS_LVL_3","Cerberus","48","9","15000","3","FALSE","TRUE","16","FALSE","0","NONE","TRUE","20","FALSE","MYTHICAL","MASS_MIGHT","0","1","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 16 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		// The Tower Guard sets the thirteenth flag with 10 already at level 0, unlike other
		// groups, matching "Shield Slam … 10% chance to remove Taunt".
		Rows.Add(new CardsRow ("TOWERGUARD_LVL_0","Tower Guard","70","10","2500","0","FALSE","FALSE","0","FALSE","0","NONE","TRUE","10","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		Rows.Add(new CardsRow ("TOWERGUARD_LVL_1","Tower Guard","70","10","2800","1","FALSE","FALSE","0","FALSE","0","NONE","TRUE","10","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		Rows.Add(new CardsRow ("TOWERGUARD_LVL_2","Tower Guard","85","10","3100","2","FALSE","FALSE","0","FALSE","0","NONE","TRUE","10","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		// At level 3 the Tower Guard gains LOWEST_HP_DMG with 4 and 30 ("Hammer of Wrath … 30
		// damage … (4 turns cooldown)"). Beast rows use the same tag with 0 and 6, so the tag
		// alone does not fix the numbers.
		Rows.Add(new CardsRow ("TOWERGUARD_LVL_3","Tower Guard","85","10","3400","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","10","FALSE","LEGENDARY","LOWEST_HP_DMG","4","30","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		Rows.Add(new CardsRow ("DEATHKNIGHT_LVL_0","Death Knight","28","27","8000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		Rows.Add(new CardsRow ("DEATHKNIGHT_LVL_1","Death Knight","42","33","10000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		// From level 2 the Death Knight carries DEATHKNIGHT_SIPHON with 4 and 60, where 60 pairs
		// with "Steals 60% ATK" and 4 with "(4 turns cooldown)".
		Rows.Add(new CardsRow ("DEATHKNIGHT_LVL_2","Death Knight","42","33","12000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","DEATHKNIGHT_SIPHON","4","60","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		Rows.Add(new CardsRow ("DEATHKNIGHT_LVL_3","Death Knight","42","33","13000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","DEATHKNIGHT_SIPHON","4","60","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		// The Phoenix group is indexes 156 to 159 and is the only one whose rarity word is PRIMAL.
		// Its fifth slot starts at 40000 here and reaches 100000 at level 3, the largest in the
		// table.
		Rows.Add(new CardsRow ("PHOENIX_LVL_0","Phoenix","70","35","40000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","NONE","0","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		Rows.Add(new CardsRow ("PHOENIX_LVL_1","Phoenix","70","35","60000","1","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","PRIMAL","NONE","0","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		Rows.Add(new CardsRow ("PHOENIX_LVL_2","Phoenix","70","35","80000","2","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","PRIMAL","PHOENIX_SPAWN","3","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		// At level 3 the Phoenix sets the tenth flag with 100 and names PHOENIX_LVL_2 (158), one
		// level lower, in line with "Revive self as a lower level Phoenix". From level 2 it
		// carries PHOENIX_SPAWN with cooldown 3.
		Rows.Add(new CardsRow ("PHOENIX_LVL_3","Phoenix","70","35","100000","3","FALSE","FALSE","0","TRUE","100","PHOENIX_LVL_2","FALSE","0","FALSE","PRIMAL","PHOENIX_SPAWN","3","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		Rows.Add(new CardsRow ("GUARDIAN_LVL_0","Guardian Orb","5","1","11000","0","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (4 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 33% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("GUARDIAN_LVL_1","Guardian Orb","5","1","15000","1","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (4 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 33% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add(new CardsRow ("GUARDIAN_LVL_2","Guardian Orb","5","1","20000","2","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","MYTHICAL","RESSURECT","4","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (4 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 33% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		// This last Add is index 163, matching GUARDIAN_LVL_3 and the final rowNames entry.
		// Guardian rows reuse ESSENCE_Sprite and carry RESSURECT with cooldown 4 from level 2,
		// matching "Resurrect … (4 turns cooldown)".
		Rows.Add(new CardsRow ("GUARDIAN_LVL_3","Guardian Orb","5","1","25000","3","FALSE","FALSE","0","TRUE","100","NONE","FALSE","0","FALSE","MYTHICAL","RESSURECT","4","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (4 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 33% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		}


		/// <summary>
		/// This is the only way to reach the table, because the constructor is private. Every
		/// caller gets the same object, so Rows is shared program-wide. A change to a row or to the
		/// list made through one caller is seen by all others.
		/// </summary>
		public static Cards Instance
		{
			get {
				// Reading the holder's field triggers the holder's type initializer the first
				// time, which builds the table. The runtime runs a type initializer at most once,
				// even with concurrent callers, so this always returns one and the same instance.
				return NestedCards.instance;
			}
		}

		/// <summary>
		/// This private nested class exists only to hold the instance. Being nested, it can call
		/// Cards' private constructor, and keeping the field here ties the construction of the
		/// table to the initialization of this class.
		/// </summary>
		private class NestedCards
		{
			/// <summary>
			/// Because the field is readonly, the reference can never be swapped for a second
			/// table. The object it points to stays mutable through its public fields.
			/// </summary>
			internal static readonly Cards instance = new Cards();
		}

		/// <summary>
		/// Resolves a row id given as text, for callers that only know the IGoogle2uRow interface.
		/// Enum.Parse turns the text into a rowIds value, whose integer is used directly as the
		/// index into Rows. The parse is case-sensitive, so "rat_lvl_2" is rejected while
		/// "RAT_LVL_2" gives 10 and Rows[10]. On a failed parse the method logs and returns null
		/// rather than throwing.
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
			// The result starts as null, so any path through the catch falls through to return
			// null.
			Google2u.IGoogle2uRow t_Result = null;
			// Enum.Parse also accepts a numeric string, returning that number even if no member
			// has it. "5" gives Rows[5], the level-1 Werewolf row, while "999" parses but then
			// fails at the list index. It also accepts a comma list, OR-ing the values:
			// "RAT_LVL_0,RAT_LVL_1" gives 8|9 = 9, which is RAT_LVL_1.
			try {
				t_Result = Rows[((int)System.Enum.Parse( typeof( rowIds ), 
					in_RowString ))];
			}
			catch( System.ArgumentException )
			{
				// Control lands here for an unknown name, for a null string
				// (ArgumentNullException), and for a numeric string outside 0–163, because the
				// list indexer's ArgumentOutOfRangeException also derives from ArgumentException.
				// Debug.LogError only writes to Unity's console, and execution carries on to the
				// return.
				Debug.LogError( in_RowString + " is not a member of the " +
					"rowIds enumeration." );
			}
			
			// The result is null after a logged failure, so callers must check for null before
			// reading the row.
			return t_Result;
		}

		/// <summary>
		/// Looks a row up by enum value, skipping the string parse. Casting the enum to int yields
		/// its declared number, which is the list position set up by the constructor. It returns
		/// the row through the IGoogle2uRow interface.
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{
			Google2u.IGoogle2uRow t_Result = null;
			try {
				// The cast reads the declared number directly, for example rowIds.PHOENIX_LVL_3 →
				// 159. The lookup is then a plain List read with no name matching.
				t_Result = Rows[(int)in_RowID];
			}
			catch( System.Collections.Generic.KeyNotFoundException e )
			{
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			
			return t_Result;
		}

		/// <summary>
		/// This is the typed twin of GetGenRow(rowIds). It returns CardsRow itself, so callers can
		/// use the row's own members without casting from the interface. The index comes from the
		/// same enum-to-int cast.
		/// </summary>
		public CardsRow GetRow( rowIds in_RowID )
		{
			Google2u.CardsRow t_Result = null;
			try {
				// For example, rowIds.ICE_LVL_3 casts to 71, which is the fourth Frost Lord row
				// added by the constructor.
				t_Result = Rows[(int)in_RowID];
			}
			catch( System.Collections.Generic.KeyNotFoundException e )
			{
				Debug.LogError( in_RowID + " not found: " + e.Message );
			}
			
			// This returns the same object that is stored in Rows, so changes made through it are
			// seen by every later lookup of that row.
			return t_Result;
		}

		/// <summary>
		/// This is the typed twin of GetGenRow(string), with the same parse rules, the same catch
		/// and the same null result on failure. It returns CardsRow rather than the interface.
		/// </summary>
		public CardsRow GetRow( string in_RowString )
		{
			Google2u.CardsRow t_Result = null;
			try {
				// Traced: "BLIZZARD_LVL_3" parses to 111, and Rows[111] is the level-3 Blizzard
				// row. Its twelfth argument, "ICE_LVL_3", can be passed back to this same method
				// to reach row 71.
				t_Result = Rows[((int)System.Enum.Parse( typeof( rowIds ), 
					in_RowString ))];
			}
			catch( System.ArgumentException )
			{
				// The logged text starts with the caller's string as given, which helps find a
				// misspelled or wrong-case id in the console.
				Debug.LogError( in_RowString + " is not a member of the " +
					"rowIds enumeration." );
			}
			
			// As in the other string overload, the result is null after any failure caught above.
			return t_Result;
		}
	}
}
