/*
 * The constructor turns one sheet row into typed fields, and GetStringData reads them back as text
 * by column name. Text columns are trimmed. Each numeric or boolean column is parsed with
 * TryParse, and a failed parse logs an error and leaves the field at its default, zero or false.
 */
using System;
using System.Globalization;
using UnityEngine;
namespace Google2u{
	/// <summary>
	/// One buff row; numeric and boolean columns arrive as text and are parsed into typed fields.
	/// _Freqency is the tick interval in seconds and _Duration the length in seconds.
	/// </summary>
	[System.Serializable]
	public class BuffsRow : IGoogle2uRow{
		//column _BuffFamily
		public string _BuffFamily;
		//column _Name
		public string _Name;
		//column _Freqency
		public int _Freqency;
		//column _Duration
		public int _Duration;
		//column _DurationMultiplier
		public float _DurationMultiplier;
		//column _BasePower
		public int _BasePower;
		//column _PowerMultiplier
		public float _PowerMultiplier;
		//column _IsPossitiveBuff
		public bool _IsPossitiveBuff;
		//column _Description
		public string _Description;
		//column _Tooltip
		public string _Tooltip;

		/// <summary>
		/// Arguments follow column order. A null text argument makes Trim throw, while a null
		/// numeric or boolean argument only fails to parse and is logged.
		/// </summary>
		public BuffsRow (string __ID,string __BuffFamily,string __Name,string __Freqency,string __Duration,string __DurationMultiplier,string __BasePower,string __PowerMultiplier,string __IsPossitiveBuff,string __Description,string __Tooltip)
		{
			_BuffFamily = __BuffFamily.Trim();
			_Name = __Name.Trim();
			int mResult_Freqency;
			// With NumberStyles.Any and the invariant culture, "1,200" gives 1200 and "1e3" gives
			// 1000, while "1.5" fails for an int because it has a fraction.
			if(int.TryParse(__Freqency, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_Freqency))
			{
				_Freqency = mResult_Freqency;
			}
			else
			{
				Debug.LogError("Failed To Convert _Freqency string: "+__Freqency+" to int");
			}
			int mResult_Duration;
			if(int.TryParse(__Duration, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_Duration))
			{
				_Duration = mResult_Duration;
			}
			else
			{
				Debug.LogError("Failed To Convert _Duration string: "+__Duration+" to int");
			}
			float mResult_DurationMultiplier;
			// Float columns parse the same way on every device, so "0.5" gives 0.5, whereas "0,5"
			// reads the comma as a thousands separator and gives 5.
			if(float.TryParse(__DurationMultiplier, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_DurationMultiplier))
			{
				_DurationMultiplier = mResult_DurationMultiplier;
			}
			else
			{
				Debug.LogError("Failed To Convert _DurationMultiplier string: "+__DurationMultiplier+" to float");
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
			float mResult_PowerMultiplier;
			if(float.TryParse(__PowerMultiplier, NumberStyles.Any, CultureInfo.InvariantCulture, out mResult_PowerMultiplier))
			{
				_PowerMultiplier = mResult_PowerMultiplier;
			}
			else
			{
				Debug.LogError("Failed To Convert _PowerMultiplier string: "+__PowerMultiplier+" to float");
			}
			bool mResult_IsPossitiveBuff;
			// bool.TryParse accepts "true" or "false" in any case, with surrounding spaces, so "1"
			// or "yes" fails and leaves the field false.
			if(bool.TryParse(__IsPossitiveBuff, out mResult_IsPossitiveBuff))
			{
				_IsPossitiveBuff = mResult_IsPossitiveBuff;
			}
			else
			{
				Debug.LogError("Failed To Convert _IsPossitiveBuff string: "+__IsPossitiveBuff+" to bool");
			}
			_Description = __Description.Trim();
			_Tooltip = __Tooltip.Trim();
		}

		/// <summary>
		/// Keys are the column names without the leading underscore, and an unknown key returns an
		/// empty string. Numbers are turned into text with the current culture, so 0.5 can come
		/// back as "0,5" on some devices.
		/// </summary>
		public string GetStringData(string colID)
		{
			string _outputString = string.Empty;
			switch(colID){
			case "BuffFamily": _outputString = _BuffFamily.ToString();break;
			case "Name": _outputString = _Name.ToString();break;
			case "Freqency": _outputString = _Freqency.ToString();break;
			case "Duration": _outputString = _Duration.ToString();break;
			case "DurationMultiplier": _outputString = _DurationMultiplier.ToString();break;
			case "BasePower": _outputString = _BasePower.ToString();break;
			case "PowerMultiplier": _outputString = _PowerMultiplier.ToString();break;
			case "IsPossitiveBuff": _outputString = _IsPossitiveBuff.ToString();break;
			case "Description": _outputString = _Description.ToString();break;
			case "Tooltip": _outputString = _Tooltip.ToString();break;
			}
			return _outputString;
		}
	}
}
