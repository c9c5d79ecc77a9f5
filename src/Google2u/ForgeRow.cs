/*
 * Defines a row of ten columns: name, class, six resource prices, rarity and description, all
 * built from string cells. The constructor trims the text cells and parses the price cells with
 * the invariant culture. When a price won't parse, it logs an error and leaves that field at 0.
 * GetStringDataByIndex, the indexer and GetStringData read the fields back as strings, by column
 * position or by header name.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using UnityEngine;

	/// <summary>
	/// Field order matches the column positions 0 to 9 used by GetStringDataByIndex and ToString.
	/// </summary>
	[Serializable()]
    public class ForgeRow : IGoogle2uRow
    {
        public string _Name;
		public string _Class;
		public int _GoldPrice;
		public int _CoalPrice;
		public int _IronPrice;
		public int _SilverPrice;
		public int _RubyPrice;
		public int _GemsPrice;
		public string _Rarity;
		public string _Description;
		
		private static Dictionary<string, int> columnIndex;

		/// <summary>
		/// Takes the row ID followed by the ten column cells, all as strings. __Name, __Class,
		/// __Rarity and __Description are trimmed, so none of them may be null.
		/// </summary>
		public ForgeRow(
		    string __ID, 
			string __Name, 
			string __Class, 
			string __GoldPrice, 
			string __CoalPrice, 
			string __IronPrice, 
			string __SilverPrice, 
			string __RubyPrice, 
			string __GemsPrice, 
			string __Rarity, 
			string __Description
		)
		{
			// Error Check and Conversion to int or float
			_Name = __Name.Trim();
			_Class = __Class.Trim();
			// Each price is parsed as an int with NumberStyles.Any under the invariant culture, so
			// "1,000" gives 1000 and " 5 " gives 5. On failure an error is logged and the price
			// stays 0, so construction continues.
			int gold;
			if (int.TryParse(__GoldPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out gold)) {
				_GoldPrice = gold;
			} else {
				Debug.LogError("Failed To Convert _GoldPrice string: " + __GoldPrice + " to int");
			}
			int coal;
			if (int.TryParse(__CoalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out coal)) {
				_CoalPrice = coal;
			} else {
				Debug.LogError("Failed To Convert _CoalPrice string: " + __CoalPrice + " to int");
			}
			int iron;
			if (int.TryParse(__IronPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out iron)) {
				_IronPrice = iron;
			} else {
				Debug.LogError("Failed To Convert _IronPrice string: " + __IronPrice + " to int");
			}
			int silver;
			if (int.TryParse(__SilverPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out silver)) {
				_SilverPrice = silver;
			} else {
				Debug.LogError("Failed To Convert _SilverPrice string: " + __SilverPrice + " to int");
			}
			int ruby;
			if (int.TryParse(__RubyPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out ruby)) {
				_RubyPrice = ruby;
			} else {
				Debug.LogError("Failed To Convert _RubyPrice string: " + __RubyPrice + " to int");
			}
			int gems;
			if (int.TryParse(__GemsPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out gems)) {
				_GemsPrice = gems;
			} else {
				Debug.LogError("Failed To Convert _GemsPrice string: " + __GemsPrice + " to int");
			}
			// Rarity and description are trimmed only, and their values are not checked.
			_Rarity = __Rarity.Trim();
			_Description = __Description.Trim();
		}
		
	    /// <summary>
	    /// Column count for positional reads, covering indices 0 to 9. The row ID is not a column,
	    /// so index 0 is Name.
	    /// </summary>
	    public int Length { get { return 10; } }
        
        /// <summary>
        /// Same result as GetStringDataByIndex(i).
        /// </summary>
        public string this[int i] { get { return GetStringDataByIndex(i); } }
        
        /// <summary>
        /// Maps a position to the string form of its field. An index outside 0 to 9 matches no case
        /// and returns an empty string instead of throwing.
        /// </summary>
        public string GetStringDataByIndex(int index) {
            string sdata = string.Empty;
            switch ((index)) {
					case 0:
						sdata = _Name.ToString();
						break;
					case 1:
						sdata = _Class.ToString();
						break;
					case 2:
						sdata = _GoldPrice.ToString();
						break;
					case 3:
						sdata = _CoalPrice.ToString();
						break;
					case 4:
						sdata = _IronPrice.ToString();
						break;
					case 5:
						sdata = _SilverPrice.ToString();
						break;
					case 6:
						sdata = _RubyPrice.ToString();
						break;
					case 7:
						sdata = _GemsPrice.ToString();
						break;
					case 8:
						sdata = _Rarity.ToString();
						break;
					case 9:
						sdata = _Description.ToString();
						break;
            }
            return sdata;
        }

		/// <summary>
		/// Lookup by exact, case-sensitive header name. An unknown or differently cased name, such
		/// as "goldprice", returns an empty string.
		/// </summary>
		public string GetStringData(string colID) {
			string sdata = string.Empty;
			switch ((colID)) {
			case "Name":
				sdata = _Name.ToString();
				break;
			case "Class":
				sdata = _Class.ToString();
				break;
			case "GoldPrice":
				sdata = _GoldPrice.ToString();
				break;
			case "CoalPrice":
				sdata = _CoalPrice.ToString();
				break;
			case "IronPrice":
				sdata = _IronPrice.ToString();
				break;
			case "SilverPrice":
				sdata = _SilverPrice.ToString();
				break;
			case "RubyPrice":
				sdata = _RubyPrice.ToString();
				break;
			case "GemsPrice":
				sdata = _GemsPrice.ToString();
				break;
			case "Rarity":
				sdata = _Rarity.ToString();
				break;
			case "Description":
				sdata = _Description.ToString();
				break;
			}
			return sdata;
        }

		/// <summary>
		/// Builds a debug line of "{Column : value} " pairs in column order, for example "{Name :
		/// ...} {Class : ...} {GoldPrice : 0} ...", each pair followed by a space.
		/// </summary>
		public override string ToString() {
			string	financialSummary = string.Empty;
			
			financialSummary = financialSummary + "{Name : " + _Name.ToString() + "} ";
			financialSummary = financialSummary + "{Class : " + _Class.ToString() + "} ";
			financialSummary = financialSummary + "{GoldPrice : " + _GoldPrice.ToString() + "} ";
			financialSummary = financialSummary + "{CoalPrice : " + _CoalPrice.ToString() + "} ";
			financialSummary = financialSummary + "{IronPrice : " + _IronPrice.ToString() + "} ";
			financialSummary = financialSummary + "{SilverPrice : " + _SilverPrice.ToString() + "} ";
			financialSummary = financialSummary + "{RubyPrice : " + _RubyPrice.ToString() + "} ";
			financialSummary = financialSummary + "{GemsPrice : " + _GemsPrice.ToString() + "} ";
			financialSummary = financialSummary + "{Rarity : " + _Rarity.ToString() + "} ";
			financialSummary = financialSummary + "{Description : " + _Description.ToString() + "} ";

			return financialSummary;
		}
	}

}
