using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Catalogue of every equipment row, one per PrefabManager.EQUIP_ID name except NONE. A rowIds
	/// ordinal is the index of its row in Rows.
	/// The sheet's numbers are not in the sources: each row is computed from its id's name by one
	/// placeholder rule per slot and one per rarity (see MakeRow), to be replaced by the real sheet.
	/// </summary>
	public sealed class Equipment : IGoogle2uDB
	{
		public List<EquipmentRow> Rows = new List<EquipmentRow>();
		public enum rowIds
		{
			MAGE_STAFF_1,
			MAGE_STAFF_2,
			PRIEST_STAFF_1,
			PRIEST_STAFF_2,
			WARRIOR_ARMOR_1,
			WARRIOR_ARMOR_2,
			MAGE_ARMOR_1,
			MAGE_ARMOR_2,
			PRIEST_ARMOR_1,
			PRIEST_ARMOR_2,
			WARRIOR_HELMET_1,
			WARRIOR_HELMET_2,
			MAGE_HELMET_1,
			MAGE_HELMET_2,
			PRIEST_HELMET_1,
			PRIEST_HELMET_2,
			WARRIOR_BOOTS_1,
			WARRIOR_BOOTS_2,
			MAGE_BOOTS_1,
			MAGE_BOOTS_2,
			PRIEST_BOOTS_1,
			PRIEST_BOOTS_2,
			WARRIOR_RING_1,
			WARRIOR_RING_2,
			WARRIOR_AMULET_1,
			WARRIOR_AMULET_2,
			MAGE_RING_1,
			MAGE_RING_2,
			MAGE_AMULET_1,
			MAGE_AMULET_2,
			PRIEST_RING_1,
			PRIEST_RING_2,
			PRIEST_AMULET_1,
			PRIEST_AMULET_2,
			WARRIOR_RING_3,
			WARRIOR_HELMET_3,
			WARRIOR_AMULET_3,
			WARRIOR_BOOTS_3,
			WARRIOR_SWORD_3,
			WARRIOR_ARMOR_3,
			WARRIOR_RING_0,
			WARRIOR_HELMET_0,
			WARRIOR_AMULET_0,
			WARRIOR_BOOTS_0,
			WARRIOR_SWORD_0,
			WARRIOR_ARMOR_0,
			WARRIOR_RING_4,
			WARRIOR_HELMET_4,
			WARRIOR_AMULET_4,
			WARRIOR_BOOTS_4,
			WARRIOR_SWORD_4,
			WARRIOR_ARMOR_4,
			WARRIOR_RING_5,
			WARRIOR_HELMET_5,
			WARRIOR_AMULET_5,
			WARRIOR_BOOTS_5,
			WARRIOR_SWORD_5,
			WARRIOR_ARMOR_5,
			MAGE_RING_3,
			MAGE_HELMET_3,
			MAGE_AMULET_3,
			MAGE_BOOTS_3,
			MAGE_STAFF_3,
			MAGE_ARMOR_3,
			MAGE_RING_0,
			MAGE_HELMET_0,
			MAGE_AMULET_0,
			MAGE_BOOTS_0,
			MAGE_STAFF_0,
			MAGE_ARMOR_0,
			MAGE_RING_4,
			MAGE_HELMET_4,
			MAGE_AMULET_4,
			MAGE_BOOTS_4,
			MAGE_STAFF_4,
			MAGE_ARMOR_4,
			MAGE_RING_5,
			MAGE_HELMET_5,
			MAGE_AMULET_5,
			MAGE_BOOTS_5,
			MAGE_STAFF_5,
			MAGE_ARMOR_5,
			PRIEST_RING_3,
			PRIEST_HELMET_3,
			PRIEST_AMULET_3,
			PRIEST_BOOTS_3,
			PRIEST_STAFF_3,
			PRIEST_ARMOR_3,
			PRIEST_RING_0,
			PRIEST_HELMET_0,
			PRIEST_AMULET_0,
			PRIEST_BOOTS_0,
			PRIEST_STAFF_0,
			PRIEST_ARMOR_0,
			PRIEST_RING_4,
			PRIEST_HELMET_4,
			PRIEST_AMULET_4,
			PRIEST_BOOTS_4,
			PRIEST_STAFF_4,
			PRIEST_ARMOR_4,
			PRIEST_RING_5,
			PRIEST_HELMET_5,
			PRIEST_AMULET_5,
			PRIEST_BOOTS_5,
			PRIEST_STAFF_5,
			PRIEST_ARMOR_5,
			WARRIOR_SWORD_1,
			WARRIOR_SWORD_2
		}
		public static Equipment Instance
		{
			get
			{
				return Equipment.NestedEquipment.instance;
			}
		}
		/// <summary>
		/// Rows are appended in rowIds order, so each ordinal indexes its own row.
		/// </summary>
		private Equipment()
		{
			foreach (string id in Enum.GetNames(typeof(Equipment.rowIds)))
			{
				this.Rows.Add(MakeRow(id));
			}
		}
		/// <summary>
		/// Placeholder values per slot, in steps: Health, Mana, SpellPower, CritChance, Defense,
		/// SpellCD, HandSize. Mana and hand size come from the player's base values only.
		/// </summary>
		private static readonly Dictionary<string, float[]> SlotSteps = new Dictionary<string, float[]>
		{
			{ "WEAPON", new float[] { 0, 0, 2, 0, 0, 0, 0 } },
			{ "BODY", new float[] { 10, 0, 0, 0, 2, 0, 0 } },
			{ "HEAD", new float[] { 5, 0, 0, 0, 1, 0, 0 } },
			{ "BOOTS", new float[] { 0, 0, 0, 0, 1, 0.05f, 0 } },
			{ "RING", new float[] { 0, 0, 0, 1, 0, 0, 0 } },
			{ "AMULET", new float[] { 5, 0, 1, 0, 0, 0, 0 } },
		};
		/// <summary>
		/// The id's last part is the rarity: 0 the starter piece, 1 to 5 common to legendary.
		/// </summary>
		private static readonly string[] RarityByTier = { "STARTER", "COMMON", "UNCOMMON", "RARE", "EPIC", "LEGENDARY" };

		/// <summary>
		/// Builds the row for an id such as MAGE_STAFF_3: hero MAGE, slot WEAPON, rarity RARE.
		/// Placeholder rule: a piece of tier t has (t + 1) steps of its slot's stats and gains one
		/// step per upgrade level, up to 2 * (t + 1) levels. An upgrade costs 100 gold per step and 5
		/// of each material from coal (tier 1 up), iron (2), silver (3) and ruby (4) per step;
		/// forging costs ten times that. Power is 10 per step, plus one step per level.
		/// </summary>
		private static EquipmentRow MakeRow(string id)
		{
			string[] parts = id.Split('_');
			string hero = parts[0];
			string piece = parts[1];
			int tier = int.Parse(parts[2], CultureInfo.InvariantCulture);
			string bodyPart = (piece == "SWORD" || piece == "STAFF") ? "WEAPON" : piece == "ARMOR" ? "BODY" : piece == "HELMET" ? "HEAD" : piece;
			string rarity = RarityByTier[tier];
			int step = tier + 1;
			float[] s = SlotSteps[bodyPart];
			Func<float, string> text = v => v.ToString(CultureInfo.InvariantCulture);
			Func<int, int> material = fromTier => tier >= fromTier ? 5 * step : 0;
			string name = Title(rarity) + " " + Title(hero) + " " + Title(piece);
			return new EquipmentRow(id, name, hero, bodyPart,
				text(s[0] * step), text(s[0]), text(s[1] * step), text(s[1]), text(s[2] * step), text(s[2]),
				text(s[3] * step), text(s[3]), text(s[4] * step), text(s[4]), text(s[5] * step), text(s[5]),
				text(s[6] * step), text(s[6]), rarity, "", text(2 * step),
				text(100 * step), text(material(1)), text(material(2)), text(material(3)), text(material(4)), "0",
				text(1000 * step), text(10 * material(1)), text(10 * material(2)), text(10 * material(3)), text(10 * material(4)), "0",
				text(10 * step), text(step));
		}

		private static string Title(string word)
		{
			return word.Substring(0, 1) + word.Substring(1).ToLowerInvariant();
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			return GetRow(in_RowString);
		}
		public EquipmentRow GetRow(Equipment.rowIds in_RowID)
		{
			return this.Rows[(int)in_RowID];
		}
		/// <summary>
		/// Exact, case-sensitive enum name; null with a logged error for an unknown name.
		/// </summary>
		public EquipmentRow GetRow(string in_RowString)
		{
			EquipmentRow result = null;
			try
			{
				result = this.Rows[(int)((Equipment.rowIds)Enum.Parse(typeof(Equipment.rowIds), in_RowString))];
			}
			catch (ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return result;
		}
		private class NestedEquipment
		{
			internal static readonly Equipment instance;
			static NestedEquipment()
			{
				Equipment.NestedEquipment.instance = new Equipment();
			}
		}
	}
}
