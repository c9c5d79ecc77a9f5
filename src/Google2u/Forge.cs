/*
 * Holds a fixed table of four forge rows that is built once and shared through the Instance
 * singleton. The private constructor fills Rows in the same order as the rowIds enumeration and
 * rowNames. Each lookup turns a row id into its integer value and uses that value as a list index,
 * so the three must stay in that shared order. The string lookups first parse the text into a
 * rowIds value; when that fails they log an error and return null.
 */
using System;
using System.Collections.Generic;

namespace Google2u
{
	public sealed class Forge : IGoogle2uDB
	{
		public string[] rowNames = new string[]{"WARRIOR_SWORD_2","WARRIOR_HELMET_2","WARRIOR_ARMOR_2","WARRIOR_BOOTS_2"};
		public List<ForgeRow> Rows = new List<ForgeRow>();
		private Forge ()
		{
			Rows.Add (new ForgeRow("WARRIOR_SWORD_2","War Hammer","WARRIOR","6000","10","5","1","0","0","COMMON","Super Hammer"));
			Rows.Add (new ForgeRow("WARRIOR_HELMET_2","Blue Vizor","WARRIOR","3000","10","3","0","0","0","COMMON","Super Hammer"));
			Rows.Add (new ForgeRow("WARRIOR_ARMOR_2","Curicas","WARRIOR","4200","10","3","1","0","0","COMMON","Super Hammer"));
			Rows.Add (new ForgeRow("WARRIOR_BOOTS_2","Cool Boots","WARRIOR","1000","10","1","0","0","0","COMMON","Super Hammer"));
		}
		public static Forge Instance {
			get{return NestedForge.instance;}
		}
		/// <summary>
		/// The empty static constructor stops the runtime from running the field initializer early,
		/// so the table is built on the first read of Instance, and the runtime runs it only once.
		/// </summary>
		class NestedForge{
			static NestedForge(){}
			internal static readonly Forge instance = new Forge();
		}
		public IGoogle2uRow GetGenRow (string in_RowString)
		{
			IGoogle2uRow _returnVal = null;
			try{
				// Enum.Parse matches names case-sensitively, and an unknown name throws
				// ArgumentException, which is caught here so the caller gets null.
				_returnVal = (ForgeRow)Rows[(int)Enum.Parse(typeof(Forge.rowIds),in_RowString)];
			}catch(ArgumentException){
				UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
			}
			return _returnVal;
		}
		public IGoogle2uRow GetGenRow (Forge.rowIds in_RowID)
		{
			IGoogle2uRow _returnVal = null;
			try{
				_returnVal = (ForgeRow)Rows[(int)in_RowID];
			}catch(System.Collections.Generic.KeyNotFoundException err){
				UnityEngine.Debug.LogError(in_RowID+" not found: "+err.Message);
			}
			return _returnVal;
		}
		public ForgeRow GetRow (Forge.rowIds in_RowID)
		{
			ForgeRow _returnVal = null;
			try{
				_returnVal = (ForgeRow)Rows[(int)in_RowID];
			}catch(System.Collections.Generic.KeyNotFoundException err){
				UnityEngine.Debug.LogError(in_RowID+" not found: "+err.Message);
			}
			return _returnVal;
		}
		public ForgeRow GetRow (string in_RowString)
		{
			ForgeRow _returnVal = null;
			try{
				_returnVal = (ForgeRow)Rows[(int)Enum.Parse(typeof(Forge.rowIds),in_RowString)];
			}catch(ArgumentException){
				UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
			}
			return _returnVal;
		}
		public enum rowIds{
			WARRIOR_SWORD_2,
			WARRIOR_HELMET_2,
			WARRIOR_ARMOR_2,
			WARRIOR_BOOTS_2
		}
	}
}
