/*
 * Holds one row of an equipment table. The constructor receives every column as text, trims the
 * text columns and parses the numeric ones with the invariant culture; a value that fails to parse
 * is logged and left at zero. Afterwards the values are read from the public fields directly, as
 * strings by column position through the indexer or GetStringDataByIndex, or as strings by column
 * name through GetStringData. ToString builds a one-line dump of all columns. The same 34 columns
 * in the same order appear in the fields, the constructor, Length, both switches and ToString, so
 * adding, removing or reordering a column means editing all of them together.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Google2u {
	/// <summary>
	/// Marks the row for Unity serialization, which stores the public instance fields below; the
	/// values parsed in the constructor are held only in those fields.
	/// </summary>
	[Serializable]
	public class EquipmentRow : IGoogle2uRow {
		/// <summary>
		/// The three text columns below, plus _Rarity and _Description, are set from trimmed
		/// arguments. They are non-null after construction, but the fields are public, and a null
		/// written later makes the string switches below throw when they call ToString on it.
		/// </summary>
		public string _Name;
		public string _Hero_Type;
		public string _Body_Part;
		public int _Health;
		public int _Health_Upgrade;
		public int _Mana;
		public int _Mana_Upgrade;
		public int _SpellPower;
		public int _SpellPower_Upgrade;
		/// <summary>
		/// Crit chance and its upgrade are parsed as float rather than int, so fractional sheet
		/// values such as "0.25" keep their fraction here.
		/// </summary>
		public float _CritChance;
		public float _CritChance_Upgrade;
		public int _Defense;
		public int _Defense_Upgrade;
		/// <summary>
		/// Spell cooldown and its upgrade are the only other float columns; every remaining numeric
		/// column is an int and rejects fractional text such as "1.5".
		/// </summary>
		public float _SpellCD;
		public float _SpellCD_Upgrade;
		public int _HandSize;
		public int _HandSize_Upgrade;
		public string _Rarity;
		public string _Description;
		public int _Max_Upgrade_Level;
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
		public int _Power;
		public int _Power_Upgrade;

		private static Dictionary<string, int> nv;

		/// <summary>
		/// Parameters follow the sheet's column order, with a leading __ID that no line here reads
		/// or stores. Every argument must be non-null: the text columns call Trim directly, which
		/// throws NullReferenceException on null. Numeric arguments never throw; TryParse returns
		/// false for null or bad text, and the failure branch only logs. Construction therefore
		/// always completes, with each bad numeric column left at 0 or 0f.
		/// </summary>
		public EquipmentRow(string __ID, string __Name, string __Hero_Type, string __Body_Part, string __Health, string __Health_Upgrade, string __Mana, string __Mana_Upgrade, string __SpellPower, string __SpellPower_Upgrade, string __CritChance, string __CritChance_Upgrade, string __Defense, string __Defense_Upgrade, string __SpellCD, string __SpellCD_Upgrade, string __HandSize, string __HandSize_Upgrade, string __Rarity, string __Description, string __Max_Upgrade_Level, string __Upgrade_GoldPrice, string __Upgrade_CoalPrice, string __Upgrade_IronPrice, string __Upgrade_SilverPrice, string __Upgrade_RubyPrice, string __Upgrade_GemsPrice, string __Forge_GoldPrice, string __Forge_CoalPrice, string __Forge_IronPrice, string __Forge_SilverPrice, string __Forge_RubyPrice, string __Forge_GemsPrice, string __Power, string __Power_Upgrade)
		{
			// Trimming removes leading and trailing whitespace, so " Helm " is stored as "Helm".
			// Exact-match comparisons on these strings elsewhere then do not depend on stray sheet
			// spaces.
			_Name = __Name.Trim();
			_Hero_Type = __Hero_Type.Trim();
			_Body_Part = __Body_Part.Trim();
			int _Health_temp;
			// NumberStyles.Any with InvariantCulture accepts more than plain digits. Surrounding
			// whitespace, a sign, parentheses and thousands separators all pass, so "1,200" parses
			// to 1200 and "(5)" to -5. The result is the same on any machine locale.
			if (int.TryParse(__Health, NumberStyles.Any, CultureInfo.InvariantCulture, out _Health_temp)) {
				_Health = _Health_temp;
			} else {
				// The error is logged and nothing is assigned, so _Health keeps its default of 0.
				// A blank sheet cell therefore shows up as both a console error and a zero stat,
				// not as an exception.
				Debug.LogError("Failed To Convert _Health string: " + __Health + " to int");
			}
			int _Health_Upgrade_temp;
			if (int.TryParse(__Health_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _Health_Upgrade_temp)) {
				_Health_Upgrade = _Health_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _Health_Upgrade string: " + __Health_Upgrade + " to int");
			}
			int _Mana_temp;
			if (int.TryParse(__Mana, NumberStyles.Any, CultureInfo.InvariantCulture, out _Mana_temp)) {
				_Mana = _Mana_temp;
			} else {
				Debug.LogError("Failed To Convert _Mana string: " + __Mana + " to int");
			}
			int _Mana_Upgrade_temp;
			if (int.TryParse(__Mana_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _Mana_Upgrade_temp)) {
				_Mana_Upgrade = _Mana_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _Mana_Upgrade string: " + __Mana_Upgrade + " to int");
			}
			int _SpellPower_temp;
			if (int.TryParse(__SpellPower, NumberStyles.Any, CultureInfo.InvariantCulture, out _SpellPower_temp)) {
				_SpellPower = _SpellPower_temp;
			} else {
				Debug.LogError("Failed To Convert _SpellPower string: " + __SpellPower + " to int");
			}
			int _SpellPower_Upgrade_temp;
			if (int.TryParse(__SpellPower_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _SpellPower_Upgrade_temp)) {
				_SpellPower_Upgrade = _SpellPower_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _SpellPower_Upgrade string: " + __SpellPower_Upgrade + " to int");
			}
			float _CritChance_temp;
			// Under the invariant culture the comma is a group separator, not a decimal point.
			// Text written with a comma decimal such as "0,25" is therefore read as 25 rather than
			// rejected, while "0.25" gives 0.25.
			if (float.TryParse(__CritChance, NumberStyles.Any, CultureInfo.InvariantCulture, out _CritChance_temp)) {
				_CritChance = _CritChance_temp;
			} else {
				Debug.LogError("Failed To Convert _CritChance string: " + __CritChance + " to float");
			}
			float _CritChance_Upgrade_temp;
			if (float.TryParse(__CritChance_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _CritChance_Upgrade_temp)) {
				_CritChance_Upgrade = _CritChance_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _CritChance_Upgrade string: " + __CritChance_Upgrade + " to float");
			}
			int _Defense_temp;
			if (int.TryParse(__Defense, NumberStyles.Any, CultureInfo.InvariantCulture, out _Defense_temp)) {
				_Defense = _Defense_temp;
			} else {
				Debug.LogError("Failed To Convert _Defense string: " + __Defense + " to int");
			}
			int _Defense_Upgrade_temp;
			if (int.TryParse(__Defense_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _Defense_Upgrade_temp)) {
				_Defense_Upgrade = _Defense_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _Defense_Upgrade string: " + __Defense_Upgrade + " to int");
			}
			float _SpellCD_temp;
			if (float.TryParse(__SpellCD, NumberStyles.Any, CultureInfo.InvariantCulture, out _SpellCD_temp)) {
				_SpellCD = _SpellCD_temp;
			} else {
				Debug.LogError("Failed To Convert _SpellCD string: " + __SpellCD + " to float");
			}
			float _SpellCD_Upgrade_temp;
			if (float.TryParse(__SpellCD_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _SpellCD_Upgrade_temp)) {
				_SpellCD_Upgrade = _SpellCD_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _SpellCD_Upgrade string: " + __SpellCD_Upgrade + " to float");
			}
			int _HandSize_temp;
			if (int.TryParse(__HandSize, NumberStyles.Any, CultureInfo.InvariantCulture, out _HandSize_temp)) {
				_HandSize = _HandSize_temp;
			} else {
				Debug.LogError("Failed To Convert _HandSize string: " + __HandSize + " to int");
			}
			int _HandSize_Upgrade_temp;
			if (int.TryParse(__HandSize_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _HandSize_Upgrade_temp)) {
				_HandSize_Upgrade = _HandSize_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _HandSize_Upgrade string: " + __HandSize_Upgrade + " to int");
			}
			// The two remaining text columns are trimmed at this point in the column order,
			// between the hand-size parses and the upgrade-level parse, matching their positions
			// 17 and 18 in the index switch.
			_Rarity = __Rarity.Trim();
			_Description = __Description.Trim();
			// From here on, all columns are int. An empty cell logs an error and leaves the field
			// at 0, so a missing price reads as free and a missing level as 0.
			int _Max_Upgrade_Level_temp;
			if (int.TryParse(__Max_Upgrade_Level, NumberStyles.Any, CultureInfo.InvariantCulture, out _Max_Upgrade_Level_temp)) {
				_Max_Upgrade_Level = _Max_Upgrade_Level_temp;
			} else {
				Debug.LogError("Failed To Convert _Max_Upgrade_Level string: " + __Max_Upgrade_Level + " to int");
			}
			int _Upgrade_GoldPrice_temp;
			if (int.TryParse(__Upgrade_GoldPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Upgrade_GoldPrice_temp)) {
				_Upgrade_GoldPrice = _Upgrade_GoldPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_GoldPrice string: " + __Upgrade_GoldPrice + " to int");
			}
			int _Upgrade_CoalPrice_temp;
			if (int.TryParse(__Upgrade_CoalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Upgrade_CoalPrice_temp)) {
				_Upgrade_CoalPrice = _Upgrade_CoalPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_CoalPrice string: " + __Upgrade_CoalPrice + " to int");
			}
			int _Upgrade_IronPrice_temp;
			if (int.TryParse(__Upgrade_IronPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Upgrade_IronPrice_temp)) {
				_Upgrade_IronPrice = _Upgrade_IronPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_IronPrice string: " + __Upgrade_IronPrice + " to int");
			}
			int _Upgrade_SilverPrice_temp;
			if (int.TryParse(__Upgrade_SilverPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Upgrade_SilverPrice_temp)) {
				_Upgrade_SilverPrice = _Upgrade_SilverPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_SilverPrice string: " + __Upgrade_SilverPrice + " to int");
			}
			int _Upgrade_RubyPrice_temp;
			if (int.TryParse(__Upgrade_RubyPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Upgrade_RubyPrice_temp)) {
				_Upgrade_RubyPrice = _Upgrade_RubyPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_RubyPrice string: " + __Upgrade_RubyPrice + " to int");
			}
			int _Upgrade_GemsPrice_temp;
			if (int.TryParse(__Upgrade_GemsPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Upgrade_GemsPrice_temp)) {
				_Upgrade_GemsPrice = _Upgrade_GemsPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Upgrade_GemsPrice string: " + __Upgrade_GemsPrice + " to int");
			}
			int _Forge_GoldPrice_temp;
			if (int.TryParse(__Forge_GoldPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Forge_GoldPrice_temp)) {
				_Forge_GoldPrice = _Forge_GoldPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Forge_GoldPrice string: " + __Forge_GoldPrice + " to int");
			}
			int _Forge_CoalPrice_temp;
			if (int.TryParse(__Forge_CoalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Forge_CoalPrice_temp)) {
				_Forge_CoalPrice = _Forge_CoalPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Forge_CoalPrice string: " + __Forge_CoalPrice + " to int");
			}
			int _Forge_IronPrice_temp;
			if (int.TryParse(__Forge_IronPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Forge_IronPrice_temp)) {
				_Forge_IronPrice = _Forge_IronPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Forge_IronPrice string: " + __Forge_IronPrice + " to int");
			}
			int _Forge_SilverPrice_temp;
			if (int.TryParse(__Forge_SilverPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Forge_SilverPrice_temp)) {
				_Forge_SilverPrice = _Forge_SilverPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Forge_SilverPrice string: " + __Forge_SilverPrice + " to int");
			}
			int _Forge_RubyPrice_temp;
			if (int.TryParse(__Forge_RubyPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Forge_RubyPrice_temp)) {
				_Forge_RubyPrice = _Forge_RubyPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Forge_RubyPrice string: " + __Forge_RubyPrice + " to int");
			}
			int _Forge_GemsPrice_temp;
			if (int.TryParse(__Forge_GemsPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out _Forge_GemsPrice_temp)) {
				_Forge_GemsPrice = _Forge_GemsPrice_temp;
			} else {
				Debug.LogError("Failed To Convert _Forge_GemsPrice string: " + __Forge_GemsPrice + " to int");
			}
			// The last two columns map to indices 32 and 33, the highest positions that
			// GetStringDataByIndex answers and the reason Length is 34.
			int _Power_temp;
			if (int.TryParse(__Power, NumberStyles.Any, CultureInfo.InvariantCulture, out _Power_temp)) {
				_Power = _Power_temp;
			} else {
				Debug.LogError("Failed To Convert _Power string: " + __Power + " to int");
			}
			int _Power_Upgrade_temp;
			if (int.TryParse(__Power_Upgrade, NumberStyles.Any, CultureInfo.InvariantCulture, out _Power_Upgrade_temp)) {
				_Power_Upgrade = _Power_Upgrade_temp;
			} else {
				Debug.LogError("Failed To Convert _Power_Upgrade string: " + __Power_Upgrade + " to int");
			}
		}

		/// <summary>
		/// Counts the readable columns, indices 0 through 33 of GetStringDataByIndex. The unused
		/// __ID argument is not among them. Loops that go from 0 to Length - 1 read every column
		/// exactly once.
		/// </summary>
		public int Length{
			get{return 34;}
		}

		/// <summary>
		/// Read-only positional access that forwards to GetStringDataByIndex, so row[0] returns the
		/// name and row[33] the power-upgrade value as text.
		/// </summary>
		public string this[int i]{
			get{return GetStringDataByIndex(i);}
		}

		/// <summary>
		/// Maps a zero-based column position to the field's text form, in the same order as the
		/// constructor parameters after __ID. Index 3 returns _Health, and index 9 returns
		/// _CritChance.
		/// </summary>
		public string GetStringDataByIndex(int index){
			// Starts as empty so that any index outside 0–33, including negatives, falls through
			// the switch and returns "" instead of throwing.
			string ret = string.Empty;

			switch (index)
			{
				case 0:
					ret = _Name.ToString();
					break;
				case 1:
					ret = _Hero_Type.ToString();
					break;
				case 2:
					ret = _Body_Part.ToString();
					break;
				case 3:
					ret = _Health.ToString();
					break;
				case 4:
					ret = _Health_Upgrade.ToString();
					break;
				case 5:
					ret = _Mana.ToString();
					break;
				case 6:
					ret = _Mana_Upgrade.ToString();
					break;
				case 7:
					ret = _SpellPower.ToString();
					break;
				case 8:
					ret = _SpellPower_Upgrade.ToString();
					break;
				case 9:
					// float.ToString() with no culture uses the current thread culture. On a
					// machine whose decimal separator is a comma, 0.25 comes back as "0,25", which
					// is not the format the constructor parses. The int cases use the current
					// culture in the same way.
					ret = _CritChance.ToString();
					break;
				case 10:
					ret = _CritChance_Upgrade.ToString();
					break;
				case 11:
					ret = _Defense.ToString();
					break;
				case 12:
					ret = _Defense_Upgrade.ToString();
					break;
				case 13:
					ret = _SpellCD.ToString();
					break;
				case 14:
					ret = _SpellCD_Upgrade.ToString();
					break;
				case 15:
					ret = _HandSize.ToString();
					break;
				case 16:
					ret = _HandSize_Upgrade.ToString();
					break;
				case 17:
					ret = _Rarity.ToString();
					break;
				case 18:
					// Description and the other text columns are returned as trimmed at
					// construction; calling ToString on a string returns the same text.
					ret = _Description.ToString();
					break;
				case 19:
					ret = _Max_Upgrade_Level.ToString();
					break;
				case 20:
					ret = _Upgrade_GoldPrice.ToString();
					break;
				case 21:
					ret = _Upgrade_CoalPrice.ToString();
					break;
				case 22:
					ret = _Upgrade_IronPrice.ToString();
					break;
				case 23:
					ret = _Upgrade_SilverPrice.ToString();
					break;
				case 24:
					ret = _Upgrade_RubyPrice.ToString();
					break;
				case 25:
					ret = _Upgrade_GemsPrice.ToString();
					break;
				case 26:
					ret = _Forge_GoldPrice.ToString();
					break;
				case 27:
					ret = _Forge_CoalPrice.ToString();
					break;
				case 28:
					ret = _Forge_IronPrice.ToString();
					break;
				case 29:
					ret = _Forge_SilverPrice.ToString();
					break;
				case 30:
					ret = _Forge_RubyPrice.ToString();
					break;
				case 31:
					ret = _Forge_GemsPrice.ToString();
					break;
				case 32:
					ret = _Power.ToString();
					break;
				case 33:
					ret = _Power_Upgrade.ToString();
					break;

			}

			return ret;
		}
		/// <summary>
		/// Looks up a column by its sheet name, which is the field name without the leading
		/// underscore. The match is exact and case-sensitive: "Health" returns the health value,
		/// but "health", "_Health" or any unknown name returns an empty string. Text is produced
		/// the same way as in GetStringDataByIndex, so the culture-dependent float formatting
		/// applies here too.
		/// </summary>
		public string GetStringData(string colID){
			string ret = string.Empty;

			// A switch on a string compares with ordinal equality. A null colID matches no case,
			// so it also returns the empty default.
			switch (colID)
			{
				case "Name":
					ret = _Name.ToString();
					break;
				case "Hero_Type":
					ret = _Hero_Type.ToString();
					break;
				case "Body_Part":
					ret = _Body_Part.ToString();
					break;
				case "Health":
					ret = _Health.ToString();
					break;
				case "Health_Upgrade":
					ret = _Health_Upgrade.ToString();
					break;
				case "Mana":
					ret = _Mana.ToString();
					break;
				case "Mana_Upgrade":
					ret = _Mana_Upgrade.ToString();
					break;
				case "SpellPower":
					ret = _SpellPower.ToString();
					break;
				case "SpellPower_Upgrade":
					ret = _SpellPower_Upgrade.ToString();
					break;
				case "CritChance":
					ret = _CritChance.ToString();
					break;
				case "CritChance_Upgrade":
					ret = _CritChance_Upgrade.ToString();
					break;
				case "Defense":
					ret = _Defense.ToString();
					break;
				case "Defense_Upgrade":
					ret = _Defense_Upgrade.ToString();
					break;
				case "SpellCD":
					ret = _SpellCD.ToString();
					break;
				case "SpellCD_Upgrade":
					ret = _SpellCD_Upgrade.ToString();
					break;
				case "HandSize":
					ret = _HandSize.ToString();
					break;
				case "HandSize_Upgrade":
					ret = _HandSize_Upgrade.ToString();
					break;
				case "Rarity":
					ret = _Rarity.ToString();
					break;
				case "Description":
					ret = _Description.ToString();
					break;
				case "Max_Upgrade_Level":
					ret = _Max_Upgrade_Level.ToString();
					break;
				case "Upgrade_GoldPrice":
					ret = _Upgrade_GoldPrice.ToString();
					break;
				case "Upgrade_CoalPrice":
					ret = _Upgrade_CoalPrice.ToString();
					break;
				case "Upgrade_IronPrice":
					ret = _Upgrade_IronPrice.ToString();
					break;
				case "Upgrade_SilverPrice":
					ret = _Upgrade_SilverPrice.ToString();
					break;
				case "Upgrade_RubyPrice":
					ret = _Upgrade_RubyPrice.ToString();
					break;
				case "Upgrade_GemsPrice":
					ret = _Upgrade_GemsPrice.ToString();
					break;
				case "Forge_GoldPrice":
					ret = _Forge_GoldPrice.ToString();
					break;
				case "Forge_CoalPrice":
					ret = _Forge_CoalPrice.ToString();
					break;
				case "Forge_IronPrice":
					ret = _Forge_IronPrice.ToString();
					break;
				case "Forge_SilverPrice":
					ret = _Forge_SilverPrice.ToString();
					break;
				case "Forge_RubyPrice":
					ret = _Forge_RubyPrice.ToString();
					break;
				case "Forge_GemsPrice":
					ret = _Forge_GemsPrice.ToString();
					break;
				case "Power":
					ret = _Power.ToString();
					break;
				case "Power_Upgrade":
					ret = _Power_Upgrade.ToString();
					break;

			}

			return ret;
		}

		/// <summary>
		/// Builds a readable dump of every column in index order, each as "{Column : value} " with
		/// a trailing space. A row starts like "{Name : Helm} {Hero_Type : ...". The numbers are
		/// formatted with the current culture through string concatenation. A null string field is
		/// inserted as empty text here instead of throwing.
		/// </summary>
		public override string ToString()
		{
			string ss = string.Empty;

			ss += "{Name : " + _Name + "} ";

			ss += "{Hero_Type : " + _Hero_Type + "} ";

			ss += "{Body_Part : " + _Body_Part + "} ";

			ss += "{Health : " + _Health + "} ";

			ss += "{Health_Upgrade : " + _Health_Upgrade + "} ";

			ss += "{Mana : " + _Mana + "} ";

			ss += "{Mana_Upgrade : " + _Mana_Upgrade + "} ";

			ss += "{SpellPower : " + _SpellPower + "} ";

			ss += "{SpellPower_Upgrade : " + _SpellPower_Upgrade + "} ";

			// A crit chance of 0.25 appears as "{CritChance : 0.25} " under the invariant culture,
			// but with a comma under cultures that use one. The text is for reading in logs and is
			// not meant to be parsed back.
			ss += "{CritChance : " + _CritChance + "} ";

			ss += "{CritChance_Upgrade : " + _CritChance_Upgrade + "} ";

			ss += "{Defense : " + _Defense + "} ";

			ss += "{Defense_Upgrade : " + _Defense_Upgrade + "} ";

			ss += "{SpellCD : " + _SpellCD + "} ";

			ss += "{SpellCD_Upgrade : " + _SpellCD_Upgrade + "} ";

			ss += "{HandSize : " + _HandSize + "} ";

			ss += "{HandSize_Upgrade : " + _HandSize_Upgrade + "} ";

			ss += "{Rarity : " + _Rarity + "} ";

			ss += "{Description : " + _Description + "} ";

			ss += "{Max_Upgrade_Level : " + _Max_Upgrade_Level + "} ";

			ss += "{Upgrade_GoldPrice : " + _Upgrade_GoldPrice + "} ";

			ss += "{Upgrade_CoalPrice : " + _Upgrade_CoalPrice + "} ";

			ss += "{Upgrade_IronPrice : " + _Upgrade_IronPrice + "} ";

			ss += "{Upgrade_SilverPrice : " + _Upgrade_SilverPrice + "} ";

			ss += "{Upgrade_RubyPrice : " + _Upgrade_RubyPrice + "} ";

			ss += "{Upgrade_GemsPrice : " + _Upgrade_GemsPrice + "} ";

			ss += "{Forge_GoldPrice : " + _Forge_GoldPrice + "} ";

			ss += "{Forge_CoalPrice : " + _Forge_CoalPrice + "} ";

			ss += "{Forge_IronPrice : " + _Forge_IronPrice + "} ";

			ss += "{Forge_SilverPrice : " + _Forge_SilverPrice + "} ";

			ss += "{Forge_RubyPrice : " + _Forge_RubyPrice + "} ";

			ss += "{Forge_GemsPrice : " + _Forge_GemsPrice + "} ";

			ss += "{Power : " + _Power + "} ";

			// The final entry also ends with a space, so the returned string always ends in "} ".
			ss += "{Power_Upgrade : " + _Power_Upgrade + "} ";


			// For an unmodified row the result is never empty, because every column label is
			// always written, even when the values are zero or blank.
			return ss;
		}
	}
}
