/*
 * Holds a fixed table of six weapon rows that is built in code from string cells and served by row
 * ID. The EquipmentWeaponRow constructor parses each cell into a typed field. When a number won't
 * parse, it logs an error and leaves that field at its default. The row's indexer,
 * GetStringDataByIndex and GetStringData turn fields back into strings by column position or by
 * column name. EquipmentWeapon builds its rows once, in a private constructor reached only through
 * Instance, and maps a rowIds value or its name to a list position, which holds only while Rows
 * are added in rowIds order.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using UnityEngine;

	/// <summary>
	/// One parsed row of 28 typed column fields, readable back as strings through the IGoogle2uRow
	/// members. The order of the fields here matches the column positions used by
	/// GetStringDataByIndex, ToString and the constructor's parameters after the row ID.
	/// </summary>
	[Serializable()]
    public class EquipmentWeaponRow : IGoogle2uRow
    {
        /// <summary>
        /// Public fields, one per column, are set here only by the constructor. Because the class
        /// is marked Serializable, Unity can serialize these public fields.
        /// </summary>
        public string _Name;
		public int _Health;
		public int _Health_Upgrade;
		public int _Mana;
		public int _Mana_Upgrade;
		public int _SpellPower;
		public int _SpellPower_Upgrade;
		/// <summary>
		/// CritChance and SpellCD, with their upgrade columns, are the only float columns, and
		/// every other numeric column is an int. The constructor's TryParse calls must use the same
		/// types as these fields.
		/// </summary>
		public float _CritChance;
		public float _CritChance_Upgrade;
		public int _Defense;
		public int _Defense_Upgrade;
		public float _SpellCD;
		public float _SpellCD_Upgrade;
		public string _Rarity;
		public string _Portrait_Image;
		public string _Description;
		public int _Upgrade_GoldPrice;
		public int _Upgrade_CoalPrice;
		public int _Upgrade_IronPrice;
		public int _Upgrade_SilverPrice;
		public int _Upgrade_RubyPrice;
		public int _Upgrade_GemsPrice;
		public int _Forge_GoldPrice;
		public int _Forge_CoalPrice;
		public int _Forge_IronPrice;
		public int _Forge_SilverPrice;
		public int _Forge_RubyPrice;
		public int _Forge_GemsPrice;
		
		private static Dictionary<string, int> columnIndex;

		/// <summary>
		/// Takes every cell as a string in column order, starting with the row ID. Text cells are
		/// trimmed, so __Name, __Rarity, __Portrait_Image and __Description must not be null.
		/// Numeric cells are parsed with NumberStyles.Any and the invariant culture, so the result
		/// doesn't depend on the device locale, and "1,000" reads as 1000.
		/// </summary>
		public EquipmentWeaponRow(
		    string __ID, 
			string __Name, 
			string __Health, 
			string __Health_Upgrade, 
			string __Mana, 
			string __Mana_Upgrade, 
			string __SpellPower, 
			string __SpellPower_Upgrade, 
			string __CritChance, 
			string __CritChance_Upgrade, 
			string __Defense, 
			string __Defense_Upgrade, 
			string __SpellCD, 
			string __SpellCD_Upgrade, 
			string __Rarity, 
			string __Portrait_Image, 
			string __Description, 
			string __Upgrade_GoldPrice, 
			string __Upgrade_CoalPrice, 
			string __Upgrade_IronPrice, 
			string __Upgrade_SilverPrice, 
			string __Upgrade_RubyPrice, 
			string __Upgrade_GemsPrice, 
			string __Forge_GoldPrice, 
			string __Forge_CoalPrice, 
			string __Forge_IronPrice, 
			string __Forge_SilverPrice, 
			string __Forge_RubyPrice, 
			string __Forge_GemsPrice
		)
		{
			// Error Check and Conversion to int or float
			_Name = __Name.Trim();
			// Every numeric cell follows this pattern. On success the field takes the parsed
			// value. On failure an error is logged and the field keeps its default of 0, so a bad
			// number never stops construction. With NumberStyles.Any, " 12 " gives 12 and "3.0"
			// gives 3, but "3.5" fails for an int because its fractional part isn't zero.
			int health;
			if (int.TryParse(__Health, NumberStyles.Any, CultureInfo.InvariantCulture, out health)) {
				_Health = health;
			} else {
				Debug.LogError("Failed To Convert _Health string: " + __Health + " to int");
			}
			int healthUpgrade;
			if (int.TryParse(__Health_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out healthUpgrade)) {
				_Health_Upgrade = healthUpgrade;
			} else {
				Debug.LogError("Failed To Convert _Health_Upgrade string: " + __Health_Upgrade + " to int");
			}
			int mana;
			if (int.TryParse(__Mana, NumberStyles.Any, CultureInfo.InvariantCulture, out mana)) {
				_Mana = mana;
			} else {
				Debug.LogError("Failed To Convert _Mana string: " + __Mana + " to int");
			}
			int manaUpgrade;
			if (int.TryParse(__Mana_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out manaUpgrade)) {
				_Mana_Upgrade = manaUpgrade;
			} else {
				Debug.LogError("Failed To Convert _Mana_Upgrade string: " + __Mana_Upgrade + " to int");
			}
			int spellPower;
			if (int.TryParse(__SpellPower, NumberStyles.Any, CultureInfo.InvariantCulture, out spellPower)) {
				_SpellPower = spellPower;
			} else {
				Debug.LogError("Failed To Convert _SpellPower string: " + __SpellPower + " to int");
			}
			int spellPowerUpgrade;
			if (int.TryParse(__SpellPower_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out spellPowerUpgrade)) {
				_SpellPower_Upgrade = spellPowerUpgrade;
			} else {
				Debug.LogError("Failed To Convert _SpellPower_Upgrade string: " + __SpellPower_Upgrade + " to int");
			}
			// Float cells take a dot as the decimal point under the invariant culture, so the
			// table's "0.1" becomes 0.1f.
			float critChance;
			if (float.TryParse(__CritChance, NumberStyles.Any, CultureInfo.InvariantCulture, out critChance)) {
				_CritChance = critChance;
			} else {
				Debug.LogError("Failed To Convert _CritChance string: " + __CritChance + " to float");
			}
			float critChanceUpgrade;
			if (float.TryParse(__CritChance_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out critChanceUpgrade)) {
				_CritChance_Upgrade = critChanceUpgrade;
			} else {
				Debug.LogError("Failed To Convert _CritChance_Upgrade string: " + __CritChance_Upgrade + " to float");
			}
			int defense;
			if (int.TryParse(__Defense, NumberStyles.Any, CultureInfo.InvariantCulture, out defense)) {
				_Defense = defense;
			} else {
				Debug.LogError("Failed To Convert _Defense string: " + __Defense + " to int");
			}
			int defenseUpgrade;
			if (int.TryParse(__Defense_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out defenseUpgrade)) {
				_Defense_Upgrade = defenseUpgrade;
			} else {
				Debug.LogError("Failed To Convert _Defense_Upgrade string: " + __Defense_Upgrade + " to int");
			}
			float spellCD;
			if (float.TryParse(__SpellCD, NumberStyles.Any, CultureInfo.InvariantCulture, out spellCD)) {
				_SpellCD = spellCD;
			} else {
				Debug.LogError("Failed To Convert _SpellCD string: " + __SpellCD + " to float");
			}
			float spellCDUpgrade;
			if (float.TryParse(__SpellCD_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out spellCDUpgrade)) {
				_SpellCD_Upgrade = spellCDUpgrade;
			} else {
				Debug.LogError("Failed To Convert _SpellCD_Upgrade string: " + __SpellCD_Upgrade + " to float");
			}
			// Rarity, image and description are text columns that are only trimmed, and their
			// values are not checked.
			_Rarity = __Rarity.Trim();
			_Portrait_Image = __Portrait_Image.Trim();
			_Description = __Description.Trim();
			int upgradeGold;
			if (int.TryParse(__Upgrade_GoldPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out upgradeGold)) {
				_Upgrade_GoldPrice = upgradeGold;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_GoldPrice string: " + __Upgrade_GoldPrice + " to int");
			}
			int upgradeCoal;
			if (int.TryParse(__Upgrade_CoalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out upgradeCoal)) {
				_Upgrade_CoalPrice = upgradeCoal;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_CoalPrice string: " + __Upgrade_CoalPrice + " to int");
			}
			int upgradeIron;
			if (int.TryParse(__Upgrade_IronPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out upgradeIron)) {
				_Upgrade_IronPrice = upgradeIron;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_IronPrice string: " + __Upgrade_IronPrice + " to int");
			}
			int upgradeSilver;
			if (int.TryParse(__Upgrade_SilverPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out upgradeSilver)) {
				_Upgrade_SilverPrice = upgradeSilver;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_SilverPrice string: " + __Upgrade_SilverPrice + " to int");
			}
			int upgradeRuby;
			if (int.TryParse(__Upgrade_RubyPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out upgradeRuby)) {
				_Upgrade_RubyPrice = upgradeRuby;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_RubyPrice string: " + __Upgrade_RubyPrice + " to int");
			}
			int upgradeGems;
			if (int.TryParse(__Upgrade_GemsPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out upgradeGems)) {
				_Upgrade_GemsPrice = upgradeGems;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_GemsPrice string: " + __Upgrade_GemsPrice + " to int");
			}
			int forgeGold;
			if (int.TryParse(__Forge_GoldPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out forgeGold)) {
				_Forge_GoldPrice = forgeGold;
			} else {
				Debug.LogError("Failed To Convert _Forge_GoldPrice string: " + __Forge_GoldPrice + " to int");
			}
			int forgeCoal;
			if (int.TryParse(__Forge_CoalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out forgeCoal)) {
				_Forge_CoalPrice = forgeCoal;
			} else {
				Debug.LogError("Failed To Convert _Forge_CoalPrice string: " + __Forge_CoalPrice + " to int");
			}
			int forgeIron;
			if (int.TryParse(__Forge_IronPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out forgeIron)) {
				_Forge_IronPrice = forgeIron;
			} else {
				Debug.LogError("Failed To Convert _Forge_IronPrice string: " + __Forge_IronPrice + " to int");
			}
			int forgeSilver;
			if (int.TryParse(__Forge_SilverPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out forgeSilver)) {
				_Forge_SilverPrice = forgeSilver;
			} else {
				Debug.LogError("Failed To Convert _Forge_SilverPrice string: " + __Forge_SilverPrice + " to int");
			}
			int forgeRuby;
			if (int.TryParse(__Forge_RubyPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out forgeRuby)) {
				_Forge_RubyPrice = forgeRuby;
			} else {
				Debug.LogError("Failed To Convert _Forge_RubyPrice string: " + __Forge_RubyPrice + " to int");
			}
			int forgeGems;
			if (int.TryParse(__Forge_GemsPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out forgeGems)) {
				_Forge_GemsPrice = forgeGems;
			} else {
				Debug.LogError("Failed To Convert _Forge_GemsPrice string: " + __Forge_GemsPrice + " to int");
			}
		}
		
	    /// <summary>
	    /// Column count for positional access, covering indices 0 to 27. The row ID is not a
	    /// column, so index 0 is Name.
	    /// </summary>
	    public int Length { get { return 28; } }
        
        /// <summary>
        /// Indexer form of GetStringDataByIndex, so row[i] and the method return the same string.
        /// </summary>
        public string this[int i] { get { return GetStringDataByIndex(i); } }
        
        /// <summary>
        /// Maps a column position to the string form of its field. Any index outside 0 to 27,
        /// negatives included, matches no case and returns an empty string instead of throwing.
        /// Numbers are turned into text by their default ToString.
        /// </summary>
        public string GetStringDataByIndex(int index) {
            string sdata = string.Empty;
            switch ((index)) {
					case 0:
						sdata = _Name.ToString();
						break;
					case 1:
						sdata = _Health.ToString();
						break;
					case 2:
						sdata = _Health_Upgrade.ToString();
						break;
					case 3:
						sdata = _Mana.ToString();
						break;
					case 4:
						sdata = _Mana_Upgrade.ToString();
						break;
					case 5:
						sdata = _SpellPower.ToString();
						break;
					case 6:
						sdata = _SpellPower_Upgrade.ToString();
						break;
					case 7:
						sdata = _CritChance.ToString();
						break;
					case 8:
						sdata = _CritChance_Upgrade.ToString();
						break;
					case 9:
						sdata = _Defense.ToString();
						break;
					case 10:
						sdata = _Defense_Upgrade.ToString();
						break;
					case 11:
						sdata = _SpellCD.ToString();
						break;
					case 12:
						sdata = _SpellCD_Upgrade.ToString();
						break;
					case 13:
						sdata = _Rarity.ToString();
						break;
					case 14:
						sdata = _Portrait_Image.ToString();
						break;
					case 15:
						sdata = _Description.ToString();
						break;
					case 16:
						sdata = _Upgrade_GoldPrice.ToString();
						break;
					case 17:
						sdata = _Upgrade_CoalPrice.ToString();
						break;
					case 18:
						sdata = _Upgrade_IronPrice.ToString();
						break;
					case 19:
						sdata = _Upgrade_SilverPrice.ToString();
						break;
					case 20:
						sdata = _Upgrade_RubyPrice.ToString();
						break;
					case 21:
						sdata = _Upgrade_GemsPrice.ToString();
						break;
					case 22:
						sdata = _Forge_GoldPrice.ToString();
						break;
					case 23:
						sdata = _Forge_CoalPrice.ToString();
						break;
					case 24:
						sdata = _Forge_IronPrice.ToString();
						break;
					case 25:
						sdata = _Forge_SilverPrice.ToString();
						break;
					case 26:
						sdata = _Forge_RubyPrice.ToString();
						break;
					case 27:
						sdata = _Forge_GemsPrice.ToString();
						break;
            }
            return sdata;
        }

		/// <summary>
		/// Same lookup keyed by the column header name instead of the position. The match is exact
		/// and case-sensitive, so "health" or an unknown name returns an empty string.
		/// </summary>
		public string GetStringData(string colID) {
			string sdata = string.Empty;
			switch ((colID)) {
			case "Name":
				sdata = _Name.ToString();
				break;
			case "Health":
				sdata = _Health.ToString();
				break;
			case "Health_Upgrade":
				sdata = _Health_Upgrade.ToString();
				break;
			case "Mana":
				sdata = _Mana.ToString();
				break;
			case "Mana_Upgrade":
				sdata = _Mana_Upgrade.ToString();
				break;
			case "SpellPower":
				sdata = _SpellPower.ToString();
				break;
			case "SpellPower_Upgrade":
				sdata = _SpellPower_Upgrade.ToString();
				break;
			case "CritChance":
				sdata = _CritChance.ToString();
				break;
			case "CritChance_Upgrade":
				sdata = _CritChance_Upgrade.ToString();
				break;
			case "Defense":
				sdata = _Defense.ToString();
				break;
			case "Defense_Upgrade":
				sdata = _Defense_Upgrade.ToString();
				break;
			case "SpellCD":
				sdata = _SpellCD.ToString();
				break;
			case "SpellCD_Upgrade":
				sdata = _SpellCD_Upgrade.ToString();
				break;
			case "Rarity":
				sdata = _Rarity.ToString();
				break;
			case "Portrait_Image":
				sdata = _Portrait_Image.ToString();
				break;
			case "Description":
				sdata = _Description.ToString();
				break;
			case "Upgrade_GoldPrice":
				sdata = _Upgrade_GoldPrice.ToString();
				break;
			case "Upgrade_CoalPrice":
				sdata = _Upgrade_CoalPrice.ToString();
				break;
			case "Upgrade_IronPrice":
				sdata = _Upgrade_IronPrice.ToString();
				break;
			case "Upgrade_SilverPrice":
				sdata = _Upgrade_SilverPrice.ToString();
				break;
			case "Upgrade_RubyPrice":
				sdata = _Upgrade_RubyPrice.ToString();
				break;
			case "Upgrade_GemsPrice":
				sdata = _Upgrade_GemsPrice.ToString();
				break;
			case "Forge_GoldPrice":
				sdata = _Forge_GoldPrice.ToString();
				break;
			case "Forge_CoalPrice":
				sdata = _Forge_CoalPrice.ToString();
				break;
			case "Forge_IronPrice":
				sdata = _Forge_IronPrice.ToString();
				break;
			case "Forge_SilverPrice":
				sdata = _Forge_SilverPrice.ToString();
				break;
			case "Forge_RubyPrice":
				sdata = _Forge_RubyPrice.ToString();
				break;
			case "Forge_GemsPrice":
				sdata = _Forge_GemsPrice.ToString();
				break;
			}
			return sdata;
        }

		/// <summary>
		/// Builds a debug line of "{Column : value} " pairs in column order, each followed by a
		/// space, for example "{Name : Sword} {Health : 0} ...".
		/// </summary>
		public override string ToString() {
			string	financialSummary = string.Empty;
			
			financialSummary = financialSummary + "{Name : " + _Name.ToString() + "} ";
			financialSummary = financialSummary + "{Health : " + _Health.ToString() + "} ";
			financialSummary = financialSummary + "{Health_Upgrade : " + _Health_Upgrade.ToString() + "} ";
			financialSummary = financialSummary + "{Mana : " + _Mana.ToString() + "} ";
			financialSummary = financialSummary + "{Mana_Upgrade : " + _Mana_Upgrade.ToString() + "} ";
			financialSummary = financialSummary + "{SpellPower : " + _SpellPower.ToString() + "} ";
			financialSummary = financialSummary + "{SpellPower_Upgrade : " + _SpellPower_Upgrade.ToString() + "} ";
			financialSummary = financialSummary + "{CritChance : " + _CritChance.ToString() + "} ";
			financialSummary = financialSummary + "{CritChance_Upgrade : " + _CritChance_Upgrade.ToString() + "} ";
			financialSummary = financialSummary + "{Defense : " + _Defense.ToString() + "} ";
			financialSummary = financialSummary + "{Defense_Upgrade : " + _Defense_Upgrade.ToString() + "} ";
			financialSummary = financialSummary + "{SpellCD : " + _SpellCD.ToString() + "} ";
			financialSummary = financialSummary + "{SpellCD_Upgrade : " + _SpellCD_Upgrade.ToString() + "} ";
			financialSummary = financialSummary + "{Rarity : " + _Rarity.ToString() + "} ";
			financialSummary = financialSummary + "{Portrait_Image : " + _Portrait_Image.ToString() + "} ";
			financialSummary = financialSummary + "{Description : " + _Description.ToString() + "} ";
			financialSummary = financialSummary + "{Upgrade_GoldPrice : " + _Upgrade_GoldPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Upgrade_CoalPrice : " + _Upgrade_CoalPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Upgrade_IronPrice : " + _Upgrade_IronPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Upgrade_SilverPrice : " + _Upgrade_SilverPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Upgrade_RubyPrice : " + _Upgrade_RubyPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Upgrade_GemsPrice : " + _Upgrade_GemsPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Forge_GoldPrice : " + _Forge_GoldPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Forge_CoalPrice : " + _Forge_CoalPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Forge_IronPrice : " + _Forge_IronPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Forge_SilverPrice : " + _Forge_SilverPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Forge_RubyPrice : " + _Forge_RubyPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Forge_GemsPrice : " + _Forge_GemsPrice.ToString() + "} ";

			return financialSummary;
		}
	}

    /// <summary>
    /// The single shared table of weapon rows. The class is sealed and its constructor is private,
    /// so Instance is the only way to reach the rows.
    /// </summary>
    public sealed class EquipmentWeapon : IGoogle2uDB
    {
        /// <summary>
        /// Row keys. Each member's numeric value, 0 to 5, is cast directly to an index into Rows,
        /// so the members must stay in the same order as the Rows.Add calls.
        /// </summary>
        public enum rowIds
        {
			WARRIOR_SWORD_1,
			WARRIOR_SWORD_2,
			MAGE_STAFF_1,
			MAGE_STAFF_2,
			PRIEST_STAFF_1,
			PRIEST_STAFF_2
        }

        /// <summary>
        /// Row names in rowIds order, so rowNames[(int)id] gives the name of id.
        /// </summary>
        public string[] rowNames = {
			"WARRIOR_SWORD_1",
			"WARRIOR_SWORD_2",
			"MAGE_STAFF_1",
			"MAGE_STAFF_2",
			"PRIEST_STAFF_1",
			"PRIEST_STAFF_2"
        };

        /// <summary>
        /// Rows in rowIds order, filled once by the constructor. Because the list is public, any
        /// entry added, removed or reordered elsewhere shifts what each rowIds value retrieves.
        /// </summary>
        public List<EquipmentWeaponRow> Rows = new List<EquipmentWeaponRow>();

        /// <summary>
        /// Private by default accessibility, and called only from NestedEquipmentWeapon's static
        /// constructor. Each Add passes the row ID and then the 28 column cells in the order the
        /// row constructor declares them.
        /// </summary>
        EquipmentWeapon()
        {
            // This row lands at index 0 because it is added first. Its ID string plays no part in
            // lookup, so each row's place in this sequence must match its rowIds value.
            Rows.Add(new EquipmentWeaponRow("WARRIOR_SWORD_1","Sword",	"0",	"0",	"0",	"0",	"3",	"1",	"0",	"0",	"0",	"0",	"0",	"0",	"COMMON",	"HEAL_Sprite",	"Heals friendly target for %N health.",	"500",	"2",	"1",	"0",	"0",	"0",	"6000",	"10",	"5",	"1",	"0",	"0"));
			// Index 1. Its "0.1" in the SpellCD_Upgrade position parses to 0.1f, while cells for
			// int columns must be whole numbers.
			Rows.Add(new EquipmentWeaponRow("WARRIOR_SWORD_2","Hammer",	"8",	"3",	"1",	"1",	"3",	"1",	"2",	"1",	"0",	"1",	"0",	"0.1",	"COMMON",	"HEAL_Sprite",	"Deals %N fire damage to enemy target.",	"500",	"2",	"1",	"0",	"0",	"0",	"3000",	"10",	"3",	"0",	"0",	"0"));
			Rows.Add(new EquipmentWeaponRow("MAGE_STAFF_1","Staff",	"0",	"4",	"1",	"1",	"5",	"1",	"1",	"1",	"0",	"1",	"0",	"0.1",	"COMMON",	"HEAL_Sprite",	"Deals %N physical damage to enemy target.",	"500",	"2",	"1",	"0",	"0",	"0",	"4200",	"10",	"3",	"1",	"0",	"0"));
			Rows.Add(new EquipmentWeaponRow("MAGE_STAFF_2","Fire Staff",	"0",	"1",	"2",	"1",	"10",	"1",	"2",	"1",	"0",	"1",	"0",	"0.1",	"COMMON",	"HEAL_Sprite",	"All enemies are forced to attack you for %N seconds",	"500",	"2",	"1",	"0",	"0",	"0",	"1000",	"10",	"1",	"0",	"0",	"0"));
			Rows.Add(new EquipmentWeaponRow("PRIEST_STAFF_1","Golden Star",	"0",	"1",	"1",	"1",	"4",	"1",	"1",	"1",	"0",	"1",	"0",	"0.1",	"COMMON",	"HEAL_Sprite",	"Heals all friendly characters for %N health",	"500",	"2",	"1",	"0",	"0",	"0",	"4200",	"10",	"3",	"1",	"0",	"0"));
			Rows.Add(new EquipmentWeaponRow("PRIEST_STAFF_2","Treebeard",	"0",	"1",	"1",	"1",	"8",	"1",	"2",	"1",	"0",	"1",	"0",	"0.1",	"COMMON",	"HEAL_Sprite",	"Heals all friendly characters for %N health",	"500",	"2",	"1",	"0",	"0",	"0",	"1000",	"10",	"1",	"0",	"0",	"0"));
        }

        /// <summary>
        /// Reading this for the first time runs NestedEquipmentWeapon's static constructor, which
        /// builds the table. Every later read returns that same object.
        /// </summary>
        public static EquipmentWeapon Instance { get { return NestedEquipmentWeapon.instance; } }

        /// <summary>
        /// Looks up a row by its ID text and returns it as the interface type. If the text can't be
        /// resolved, it logs an error and returns null.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow row = null;
            try
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException for an unknown
                // name. It also accepts numeric text, so "2" gives MAGE_STAFF_1 and Rows[2]. A
                // number past the list, such as "9", parses but makes the list indexer throw
                // ArgumentOutOfRangeException, which the same catch takes. A null string is caught
                // the same way, through ArgumentNullException.
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                // Logs instead of rethrowing, so callers get null and must check for it.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return row;
        }

        /// <summary>
        /// Looks up a row by enum value, cast straight to a list index. MAGE_STAFF_2 has value 3,
        /// which gives Rows[3], the fourth row added.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow rtn = null;
            try
            {
                rtn = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return rtn;
        }

		/// <summary>
		/// Same index lookup as the enum GetGenRow, but it returns the concrete row type so callers
		/// can read the typed fields without a cast.
		/// </summary>
		public EquipmentWeaponRow GetRow(rowIds in_RowID)
        {
            EquipmentWeaponRow rtn = null;
            try
            {
                rtn = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return rtn;
        }

        /// <summary>
        /// String form of GetRow. Parsing and error handling are the same as in the string
        /// GetGenRow: an unresolvable ID gives a logged error and null.
        /// </summary>
        public EquipmentWeaponRow GetRow(string in_RowString)
        {
            EquipmentWeaponRow row = null;
            try
            {
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return row;
        }

        /// <summary>
        /// Holder for the singleton. As a nested class, it can call EquipmentWeapon's private
        /// constructor.
        /// </summary>
        class NestedEquipmentWeapon
        {
            /// <summary>
            /// Because this static constructor is explicit, the instance is created on first access
            /// to the holder rather than earlier. The runtime runs it once, even when several
            /// threads reach it together.
            /// </summary>
            static NestedEquipmentWeapon() 
            {
                instance = new EquipmentWeapon();
            }
            /// <summary>
            /// Readonly, so once the static constructor assigns it, the reference can't be
            /// replaced.
            /// </summary>
            internal static readonly EquipmentWeapon instance;
        }
    }
}
