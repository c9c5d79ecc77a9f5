/*
 * Holds one row of a card spreadsheet as typed fields and gives the values back as text. The
 * constructor takes every column as a raw string, parses number and flag columns with invariant
 * culture, and trims text columns. Read access works in three ways that share one column order: by
 * position (the indexer and GetStringDataByIndex), by column name (GetStringData), or all at once
 * (ToString). The row is built once from strings and then read. Only the constructor assigns the
 * fields here.
 */
using System;

namespace Google2u
{
	[Serializable]
	public class CardsRow : IGoogle2uRow
	{
		/// <summary>
		/// Thirty public fields, one per column. GetStringDataByIndex maps them to positions 0 to
		/// 29 in the order declared here. A field whose column fails to parse keeps its default of
		/// 0, 0f or false.
		/// </summary>
		public string _Name;
		public int _Health_max;
		public int _Damage;
		public int _DustPrice;
		public int _Level;
		public bool _Taunt;
		public bool _Shield;
		public int _Shield_amount;
		public bool _Rebirth;
		public float _Rebirth_chance;
		public string _Rebirth_to;
		public bool _Shield_breaker;
		public float _Shield_breaker_amount;
		public bool _Shield_penetrator;
		public string _Rarity;
		public string _Ability_ID;
		public int _AbilityCounter_max;
		public int _AbilityPower;
		public string _TransformSelf;
		public string _TransformEnemy;
		public string _Level1_Title;
		public string _Level1_Desc;
		public string _Level1_Image;
		public string _Level2_Title;
		public string _Level2_Desc;
		public string _Level2_Image;
		public string _Level3_Title;
		public string _Level3_Desc;
		public string _Level3_Image;
		public string _Portrait_Image;


		/// <summary>
		/// Receives __ID first, then one string per field in field order. The ID is not stored in
		/// any field. Every text parameter must be non-null, because Trim is called on each one. A
		/// numeric or bool column may be any string: a bad value is logged and does not stop
		/// construction.
		/// </summary>
		public CardsRow(string __ID, string __Name, string __Health_max, string __Damage, string __DustPrice, string __Level, string __Taunt, string __Shield, string __Shield_amount, string __Rebirth, string __Rebirth_chance, string __Rebirth_to, string __Shield_breaker, string __Shield_breaker_amount, string __Shield_penetrator, string __Rarity, string __Ability_ID, string __AbilityCounter_max, string __AbilityPower, string __TransformSelf, string __TransformEnemy, string __Level1_Title, string __Level1_Desc, string __Level1_Image, string __Level2_Title, string __Level2_Desc, string __Level2_Image, string __Level3_Title, string __Level3_Desc, string __Level3_Image, string __Portrait_Image)
		{
			// Trim removes surrounding whitespace, so a cell of "  Goblin " is stored as "Goblin".
			this._Name = __Name.Trim();
			// This TryParse/assign/else-log pattern repeats for every int and float column. The
			// field is assigned only on success, so a failed cell leaves it at 0. NumberStyles.Any
			// with invariant culture accepts group separators, signs and surrounding spaces, so
			// "1,500" parses to 1500.
			int int_Health_max = 0;
			if (int.TryParse(__Health_max, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int_Health_max))
			{
				this._Health_max = int_Health_max;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Health_max string: " + __Health_max + " to int");
			}
			int int_Damage = 0;
			if (int.TryParse(__Damage, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int_Damage))
			{
				this._Damage = int_Damage;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Damage string: " + __Damage + " to int");
			}
			int int_DustPrice = 0;
			if (int.TryParse(__DustPrice, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int_DustPrice))
			{
				this._DustPrice = int_DustPrice;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _DustPrice string: " + __DustPrice + " to int");
			}
			int int_Level = 0;
			if (int.TryParse(__Level, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int_Level))
			{
				this._Level = int_Level;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Level string: " + __Level + " to int");
			}
			// bool.TryParse accepts only "true" or "false", in any letter case and with
			// surrounding whitespace. A cell such as "1", "yes" or an empty cell fails, is logged,
			// and leaves _Taunt false.
			bool bool_Taunt = false;
			if (bool.TryParse(__Taunt, out bool_Taunt))
			{
				this._Taunt = bool_Taunt;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Taunt string: " + __Taunt + " to bool");
			}
			bool bool_Shield = false;
			if (bool.TryParse(__Shield, out bool_Shield))
			{
				this._Shield = bool_Shield;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Shield string: " + __Shield + " to bool");
			}
			int int_Shield_amount = 0;
			if (int.TryParse(__Shield_amount, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int_Shield_amount))
			{
				this._Shield_amount = int_Shield_amount;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Shield_amount string: " + __Shield_amount + " to int");
			}
			bool bool_Rebirth = false;
			if (bool.TryParse(__Rebirth, out bool_Rebirth))
			{
				this._Rebirth = bool_Rebirth;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Rebirth string: " + __Rebirth + " to bool");
			}
			// With invariant culture the decimal separator is "." and "," is a group separator.
			// "0.25" therefore gives 0.25f, while a cell typed as "0,25" parses as 25 rather than
			// being rejected.
			float float_Rebirth_chance = 0;
			if (float.TryParse(__Rebirth_chance, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out float_Rebirth_chance))
			{
				this._Rebirth_chance = float_Rebirth_chance;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Rebirth_chance string: " + __Rebirth_chance + " to float");
			}
			// Text columns are copied trimmed with no parsing, so they cannot fail or log. An
			// empty cell becomes an empty string.
			this._Rebirth_to = __Rebirth_to.Trim();
			bool bool_Shield_breaker = false;
			if (bool.TryParse(__Shield_breaker, out bool_Shield_breaker))
			{
				this._Shield_breaker = bool_Shield_breaker;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Shield_breaker string: " + __Shield_breaker + " to bool");
			}
			// Like _Rebirth_chance, this column is parsed as a float, so fractional amounts are
			// kept.
			float float_Shield_breaker_amount = 0;
			if (float.TryParse(__Shield_breaker_amount, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out float_Shield_breaker_amount))
			{
				this._Shield_breaker_amount = float_Shield_breaker_amount;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Shield_breaker_amount string: " + __Shield_breaker_amount + " to float");
			}
			bool bool_Shield_penetrator = false;
			if (bool.TryParse(__Shield_penetrator, out bool_Shield_penetrator))
			{
				this._Shield_penetrator = bool_Shield_penetrator;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _Shield_penetrator string: " + __Shield_penetrator + " to bool");
			}
			// _Rarity and _Ability_ID stay as raw trimmed text. Nothing here checks them against a
			// fixed set of values.
			this._Rarity = __Rarity.Trim();
			this._Ability_ID = __Ability_ID.Trim();
			int int_AbilityCounter_max = 0;
			if (int.TryParse(__AbilityCounter_max, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int_AbilityCounter_max))
			{
				this._AbilityCounter_max = int_AbilityCounter_max;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _AbilityCounter_max string: " + __AbilityCounter_max + " to int");
			}
			int int_AbilityPower = 0;
			if (int.TryParse(__AbilityPower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int_AbilityPower))
			{
				this._AbilityPower = int_AbilityPower;
			} else 
			{
				UnityEngine.Debug.LogError("Failed To Convert _AbilityPower string: " + __AbilityPower + " to int");
			}
			this._TransformSelf = __TransformSelf.Trim();
			this._TransformEnemy = __TransformEnemy.Trim();
			this._Level1_Title = __Level1_Title.Trim();
			this._Level1_Desc = __Level1_Desc.Trim();
			this._Level1_Image = __Level1_Image.Trim();
			this._Level2_Title = __Level2_Title.Trim();
			this._Level2_Desc = __Level2_Desc.Trim();
			this._Level2_Image = __Level2_Image.Trim();
			this._Level3_Title = __Level3_Title.Trim();
			this._Level3_Desc = __Level3_Desc.Trim();
			this._Level3_Image = __Level3_Image.Trim();
			// _Portrait_Image is the last column assigned and has the highest position, 29, in the
			// index lookup.
			this._Portrait_Image = __Portrait_Image.Trim();
		}

		/// <summary>
		/// Equals the number of positions GetStringDataByIndex answers, 0 through 29. Callers
		/// looping from 0 to Length − 1 reach every field once. If a column is added or removed,
		/// this constant and both switches must change together.
		/// </summary>
		public int Length
		{
			get
			{
				return 30;
			}
		}

		/// <summary>
		/// The indexer does nothing itself and passes straight to GetStringDataByIndex. row[0] is
		/// the trimmed name, and row[30] or row[-1] returns an empty string.
		/// </summary>
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Turns a column position into text. Numbers and bools go through their parameterless
		/// ToString, while strings come back as stored.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string lReturn = string.Empty;
			// The case numbers follow field declaration order, which is the constructor's
			// parameter order without __ID. Position 1 is therefore Health_max, not the ID.
			switch (index)
			{
				case 0:
					lReturn = this._Name.ToString();
					break;
				case 1:
					lReturn = this._Health_max.ToString();
					break;
				case 2:
					lReturn = this._Damage.ToString();
					break;
				case 3:
					lReturn = this._DustPrice.ToString();
					break;
				case 4:
					lReturn = this._Level.ToString();
					break;
				case 5:
					// Bool.ToString gives "True" or "False" with a capital letter. bool.TryParse
					// accepts that text back.
					lReturn = this._Taunt.ToString();
					break;
				case 6:
					lReturn = this._Shield.ToString();
					break;
				case 7:
					lReturn = this._Shield_amount.ToString();
					break;
				case 8:
					lReturn = this._Rebirth.ToString();
					break;
				case 9:
					// Float.ToString is called without a culture, so the text follows the current
					// thread culture. Parsing used invariant culture, so 0.25f can come out as
					// "0,25" under a culture that uses a comma decimal separator.
					lReturn = this._Rebirth_chance.ToString();
					break;
				case 10:
					lReturn = this._Rebirth_to.ToString();
					break;
				case 11:
					lReturn = this._Shield_breaker.ToString();
					break;
				case 12:
					lReturn = this._Shield_breaker_amount.ToString();
					break;
				case 13:
					lReturn = this._Shield_penetrator.ToString();
					break;
				case 14:
					lReturn = this._Rarity.ToString();
					break;
				case 15:
					lReturn = this._Ability_ID.ToString();
					break;
				case 16:
					lReturn = this._AbilityCounter_max.ToString();
					break;
				case 17:
					lReturn = this._AbilityPower.ToString();
					break;
				case 18:
					lReturn = this._TransformSelf.ToString();
					break;
				case 19:
					lReturn = this._TransformEnemy.ToString();
					break;
				case 20:
					lReturn = this._Level1_Title.ToString();
					break;
				case 21:
					lReturn = this._Level1_Desc.ToString();
					break;
				case 22:
					lReturn = this._Level1_Image.ToString();
					break;
				case 23:
					lReturn = this._Level2_Title.ToString();
					break;
				case 24:
					lReturn = this._Level2_Desc.ToString();
					break;
				case 25:
					lReturn = this._Level2_Image.ToString();
					break;
				case 26:
					lReturn = this._Level3_Title.ToString();
					break;
				case 27:
					lReturn = this._Level3_Desc.ToString();
					break;
				case 28:
					lReturn = this._Level3_Image.ToString();
					break;
				case 29:
					lReturn = this._Portrait_Image.ToString();
					break;
			}
			// Any index outside 0–29 matches no case and returns the initial string.Empty. Callers
			// cannot tell this apart from an empty text column.
			return lReturn;
		}

		/// <summary>
		/// Looks a value up by column name instead of position, with the same formatting as the
		/// index lookup. The names are the field names without the leading underscore.
		/// </summary>
		public string GetStringData(string colID)
		{
			string lReturn = string.Empty;
			// String switch matching is exact and case-sensitive. "name" or "Name " matches
			// nothing, and a null colID also matches no case.
			switch (colID)
			{
				case "Name":
					lReturn = this._Name.ToString();
					break;
				case "Health_max":
					lReturn = this._Health_max.ToString();
					break;
				case "Damage":
					lReturn = this._Damage.ToString();
					break;
				case "DustPrice":
					lReturn = this._DustPrice.ToString();
					break;
				case "Level":
					lReturn = this._Level.ToString();
					break;
				case "Taunt":
					lReturn = this._Taunt.ToString();
					break;
				case "Shield":
					lReturn = this._Shield.ToString();
					break;
				case "Shield_amount":
					lReturn = this._Shield_amount.ToString();
					break;
				case "Rebirth":
					lReturn = this._Rebirth.ToString();
					break;
				case "Rebirth_chance":
					lReturn = this._Rebirth_chance.ToString();
					break;
				case "Rebirth_to":
					lReturn = this._Rebirth_to.ToString();
					break;
				case "Shield_breaker":
					lReturn = this._Shield_breaker.ToString();
					break;
				case "Shield_breaker_amount":
					lReturn = this._Shield_breaker_amount.ToString();
					break;
				case "Shield_penetrator":
					lReturn = this._Shield_penetrator.ToString();
					break;
				case "Rarity":
					lReturn = this._Rarity.ToString();
					break;
				case "Ability_ID":
					lReturn = this._Ability_ID.ToString();
					break;
				case "AbilityCounter_max":
					lReturn = this._AbilityCounter_max.ToString();
					break;
				case "AbilityPower":
					lReturn = this._AbilityPower.ToString();
					break;
				case "TransformSelf":
					lReturn = this._TransformSelf.ToString();
					break;
				case "TransformEnemy":
					lReturn = this._TransformEnemy.ToString();
					break;
				case "Level1_Title":
					lReturn = this._Level1_Title.ToString();
					break;
				case "Level1_Desc":
					lReturn = this._Level1_Desc.ToString();
					break;
				case "Level1_Image":
					lReturn = this._Level1_Image.ToString();
					break;
				case "Level2_Title":
					lReturn = this._Level2_Title.ToString();
					break;
				case "Level2_Desc":
					lReturn = this._Level2_Desc.ToString();
					break;
				case "Level2_Image":
					lReturn = this._Level2_Image.ToString();
					break;
				case "Level3_Title":
					lReturn = this._Level3_Title.ToString();
					break;
				case "Level3_Desc":
					lReturn = this._Level3_Desc.ToString();
					break;
				case "Level3_Image":
					lReturn = this._Level3_Image.ToString();
					break;
				case "Portrait_Image":
					lReturn = this._Portrait_Image.ToString();
					break;
			}
			// An unknown column name returns an empty string rather than throwing. A typo
			// therefore looks like an empty cell.
			return lReturn;
		}


		/// <summary>
		/// Builds a one-line dump of every field for logging, in the same order as the index
		/// lookup. Like the lookups, it formats numbers with the current culture.
		/// </summary>
		public override string ToString()
		{
			string lreturn = string.Empty;
			// Each field is added as "{Column : value} " with a trailing space. A row starts as
			// "{Name : Goblin} {Health_max : 10} ..." and the result ends with a space.
			lreturn = lreturn + "{Name : " + this._Name.ToString() + "} ";
			lreturn = lreturn + "{Health_max : " + this._Health_max.ToString() + "} ";
			lreturn = lreturn + "{Damage : " + this._Damage.ToString() + "} ";
			lreturn = lreturn + "{DustPrice : " + this._DustPrice.ToString() + "} ";
			lreturn = lreturn + "{Level : " + this._Level.ToString() + "} ";
			lreturn = lreturn + "{Taunt : " + this._Taunt.ToString() + "} ";
			lreturn = lreturn + "{Shield : " + this._Shield.ToString() + "} ";
			lreturn = lreturn + "{Shield_amount : " + this._Shield_amount.ToString() + "} ";
			lreturn = lreturn + "{Rebirth : " + this._Rebirth.ToString() + "} ";
			lreturn = lreturn + "{Rebirth_chance : " + this._Rebirth_chance.ToString() + "} ";
			lreturn = lreturn + "{Rebirth_to : " + this._Rebirth_to.ToString() + "} ";
			lreturn = lreturn + "{Shield_breaker : " + this._Shield_breaker.ToString() + "} ";
			lreturn = lreturn + "{Shield_breaker_amount : " + this._Shield_breaker_amount.ToString() + "} ";
			lreturn = lreturn + "{Shield_penetrator : " + this._Shield_penetrator.ToString() + "} ";
			lreturn = lreturn + "{Rarity : " + this._Rarity.ToString() + "} ";
			lreturn = lreturn + "{Ability_ID : " + this._Ability_ID.ToString() + "} ";
			lreturn = lreturn + "{AbilityCounter_max : " + this._AbilityCounter_max.ToString() + "} ";
			lreturn = lreturn + "{AbilityPower : " + this._AbilityPower.ToString() + "} ";
			lreturn = lreturn + "{TransformSelf : " + this._TransformSelf.ToString() + "} ";
			lreturn = lreturn + "{TransformEnemy : " + this._TransformEnemy.ToString() + "} ";
			lreturn = lreturn + "{Level1_Title : " + this._Level1_Title.ToString() + "} ";
			lreturn = lreturn + "{Level1_Desc : " + this._Level1_Desc.ToString() + "} ";
			lreturn = lreturn + "{Level1_Image : " + this._Level1_Image.ToString() + "} ";
			lreturn = lreturn + "{Level2_Title : " + this._Level2_Title.ToString() + "} ";
			lreturn = lreturn + "{Level2_Desc : " + this._Level2_Desc.ToString() + "} ";
			lreturn = lreturn + "{Level2_Image : " + this._Level2_Image.ToString() + "} ";
			lreturn = lreturn + "{Level3_Title : " + this._Level3_Title.ToString() + "} ";
			lreturn = lreturn + "{Level3_Desc : " + this._Level3_Desc.ToString() + "} ";
			lreturn = lreturn + "{Level3_Image : " + this._Level3_Image.ToString() + "} ";
			lreturn = lreturn + "{Portrait_Image : " + this._Portrait_Image.ToString() + "} ";
			// The string is built by repeated concatenation, so each step makes a new string. That
			// is thirty allocations per call.
			return lreturn;
		}
	}
}
