/*
 * Holds one spell row, with every field supplied as text and converted in the constructor. Text
 * columns are trimmed, and numeric and boolean columns are parsed; when a value can't be parsed,
 * an error is logged and the field keeps its default of zero or false. The read side returns each
 * field as a string: by position through the indexer and GetStringDataByIndex, or by column name
 * through GetStringData. ToString joins all fields into one line.
 */
using System;
using System.Globalization;
using UnityEngine;
namespace Google2u{
	/// <summary>
	/// System.Serializable lets Unity serialize the public fields when this row is held inside a
	/// serialized object.
	/// </summary>
	[System.Serializable]
	public class SpellsRow : IGoogle2uRow{
		//column _Name
		public string _Name;
		//column _Class
		public string _Class;
		//column _ManaReq
		public int _ManaReq;
		//column _BasePower
		public int _BasePower;
		//column _SpellMultiplier
		public float _SpellMultiplier;
		//column _Level
		public int _Level;
		//column _Rarity
		public string _Rarity;
		//column _SpellFamily
		public string _SpellFamily;
		//column _BuffType
		public string _BuffType;
		//column _Description
		public string _Description;
		//column _TargetNeeded
		public bool _TargetNeeded;
		//column _CastableOnEnemy
		public bool _CastableOnEnemy;
		//column _CastableOnFriend
		public bool _CastableOnFriend;
		//column _HeroTypeTask
		public string _HeroTypeTask;
		//column _KillCountTask
		public int _KillCountTask;

		/// <summary>
		/// Takes every column as a string. Trim on a null text argument throws
		/// NullReferenceException, so each text column must be non-null.
		/// </summary>
		public SpellsRow (string __ID,string __Name,string __Class,string __ManaReq,string __BasePower,string __SpellMultiplier,string __Level,string __Rarity,string __SpellFamily,string __BuffType,string __Description,string __TargetNeeded,string __CastableOnEnemy,string __CastableOnFriend,string __HeroTypeTask,string __KillCountTask)
		{
			_Name = __Name.Trim();
			_Class = __Class.Trim();
			int mResult_ManaReq;
			// NumberStyles.Any with the invariant culture accepts surrounding spaces, signs and
			// thousands separators, so " 1,200 " becomes 1200 on any device; a failed parse leaves
			// _ManaReq at 0.
			if(int.TryParse(__ManaReq, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_ManaReq))
			{
				_ManaReq = mResult_ManaReq;
			}
			else
			{
				Debug.LogError("Failed To Convert _ManaReq string: "+__ManaReq+" to int");
			}
			int mResult_BasePower;
			if(int.TryParse(__BasePower, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_BasePower))
			{
				_BasePower = mResult_BasePower;
			}
			else
			{
				Debug.LogError("Failed To Convert _BasePower string: "+__BasePower+" to int");
			}
			float mResult_SpellMultiplier;
			// Invariant parsing always reads '.' as the decimal point whatever the device locale,
			// so "1.5" gives 1.5f.
			if(float.TryParse(__SpellMultiplier, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_SpellMultiplier))
			{
				_SpellMultiplier = mResult_SpellMultiplier;
			}
			else
			{
				Debug.LogError("Failed To Convert _SpellMultiplier string: "+__SpellMultiplier+" to float");
			}
			int mResult_Level;
			if(int.TryParse(__Level, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_Level))
			{
				_Level = mResult_Level;
			}
			else
			{
				Debug.LogError("Failed To Convert _Level string: "+__Level+" to int");
			}
			_Rarity = __Rarity.Trim();
			_SpellFamily = __SpellFamily.Trim();
			_BuffType = __BuffType.Trim();
			_Description = __Description.Trim();
			bool mResult_TargetNeeded;
			// bool.TryParse accepts only the words true or false, ignoring case and surrounding
			// whitespace, so a cell of "1" or "yes" fails, logs an error and leaves the flag
			// false.
			if(bool.TryParse(__TargetNeeded, out mResult_TargetNeeded))
			{
				_TargetNeeded = mResult_TargetNeeded;
			}
			else
			{
				Debug.LogError("Failed To Convert _TargetNeeded string: "+__TargetNeeded+" to bool");
			}
			bool mResult_CastableOnEnemy;
			if(bool.TryParse(__CastableOnEnemy, out mResult_CastableOnEnemy))
			{
				_CastableOnEnemy = mResult_CastableOnEnemy;
			}
			else
			{
				Debug.LogError("Failed To Convert _CastableOnEnemy string: "+__CastableOnEnemy+" to bool");
			}
			bool mResult_CastableOnFriend;
			if(bool.TryParse(__CastableOnFriend, out mResult_CastableOnFriend))
			{
				_CastableOnFriend = mResult_CastableOnFriend;
			}
			else
			{
				Debug.LogError("Failed To Convert _CastableOnFriend string: "+__CastableOnFriend+" to bool");
			}
			_HeroTypeTask = __HeroTypeTask.Trim();
			int mResult_KillCountTask;
			if(int.TryParse(__KillCountTask, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_KillCountTask))
			{
				_KillCountTask = mResult_KillCountTask;
			}
			else
			{
				Debug.LogError("Failed To Convert _KillCountTask string: "+__KillCountTask+" to int");
			}
		}

		/// <summary>
		/// Fixed at 15, the number of columns that GetStringDataByIndex maps, indices 0 through 14.
		/// </summary>
		public int Length{
			get { return 15; }
		}
		public string this[int i]{
			get{return GetStringDataByIndex(i);}
		}
		/// <summary>
		/// Indices follow the constructor's column order, starting at Name. Any index outside 0 to
		/// 14 falls through the switch and returns an empty string. Numbers are formatted with the
		/// current culture, so on a locale with a comma decimal separator a multiplier of 1.5 comes
		/// back as "1,5".
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string _outputString = string.Empty;
			switch(index){
			case 0: _outputString = _Name.ToString();break;
			case 1: _outputString = _Class.ToString();break;
			case 2: _outputString = _ManaReq.ToString();break;
			case 3: _outputString = _BasePower.ToString();break;
			case 4: _outputString = _SpellMultiplier.ToString();break;
			case 5: _outputString = _Level.ToString();break;
			case 6: _outputString = _Rarity.ToString();break;
			case 7: _outputString = _SpellFamily.ToString();break;
			case 8: _outputString = _BuffType.ToString();break;
			case 9: _outputString = _Description.ToString();break;
			case 10: _outputString = _TargetNeeded.ToString();break;
			case 11: _outputString = _CastableOnEnemy.ToString();break;
			case 12: _outputString = _CastableOnFriend.ToString();break;
			case 13: _outputString = _HeroTypeTask.ToString();break;
			case 14: _outputString = _KillCountTask.ToString();break;
			}
			return _outputString;
		}
		/// <summary>
		/// Column names are matched exactly and case-sensitively, without the leading underscore:
		/// "ManaReq" works, but "_ManaReq" or "manareq" does not, and any unknown name returns an
		/// empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string _outputString = string.Empty;
			switch(colID){
			case "Name": _outputString = _Name.ToString();break;
			case "Class": _outputString = _Class.ToString();break;
			case "ManaReq": _outputString = _ManaReq.ToString();break;
			case "BasePower": _outputString = _BasePower.ToString();break;
			case "SpellMultiplier": _outputString = _SpellMultiplier.ToString();break;
			case "Level": _outputString = _Level.ToString();break;
			case "Rarity": _outputString = _Rarity.ToString();break;
			case "SpellFamily": _outputString = _SpellFamily.ToString();break;
			case "BuffType": _outputString = _BuffType.ToString();break;
			case "Description": _outputString = _Description.ToString();break;
			case "TargetNeeded": _outputString = _TargetNeeded.ToString();break;
			case "CastableOnEnemy": _outputString = _CastableOnEnemy.ToString();break;
			case "CastableOnFriend": _outputString = _CastableOnFriend.ToString();break;
			case "HeroTypeTask": _outputString = _HeroTypeTask.ToString();break;
			case "KillCountTask": _outputString = _KillCountTask.ToString();break;
			}
			return _outputString;
		}
		/// <summary>
		/// Builds one line of "{Column : value} " pairs in index order, each pair followed by a
		/// space, so the result ends with a trailing space.
		/// </summary>
		public override string ToString()
		{
			string _outputString = string.Empty;
			_outputString = _outputString + "{" + "Name" + " : " + _Name.ToString()+"} ";
			_outputString = _outputString + "{" + "Class" + " : " + _Class.ToString()+"} ";
			_outputString = _outputString + "{" + "ManaReq" + " : " + _ManaReq.ToString()+"} ";
			_outputString = _outputString + "{" + "BasePower" + " : " + _BasePower.ToString()+"} ";
			_outputString = _outputString + "{" + "SpellMultiplier" + " : " + _SpellMultiplier.ToString()+"} ";
			_outputString = _outputString + "{" + "Level" + " : " + _Level.ToString()+"} ";
			_outputString = _outputString + "{" + "Rarity" + " : " + _Rarity.ToString()+"} ";
			_outputString = _outputString + "{" + "SpellFamily" + " : " + _SpellFamily.ToString()+"} ";
			_outputString = _outputString + "{" + "BuffType" + " : " + _BuffType.ToString()+"} ";
			_outputString = _outputString + "{" + "Description" + " : " + _Description.ToString()+"} ";
			_outputString = _outputString + "{" + "TargetNeeded" + " : " + _TargetNeeded.ToString()+"} ";
			_outputString = _outputString + "{" + "CastableOnEnemy" + " : " + _CastableOnEnemy.ToString()+"} ";
			_outputString = _outputString + "{" + "CastableOnFriend" + " : " + _CastableOnFriend.ToString()+"} ";
			_outputString = _outputString + "{" + "HeroTypeTask" + " : " + _HeroTypeTask.ToString()+"} ";
			_outputString = _outputString + "{" + "KillCountTask" + " : " + _KillCountTask.ToString()+"} ";
			return _outputString;
		}
	}
}
