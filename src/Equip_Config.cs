/*
 * Holds the stats, per-level increments, upgrade and forge prices and classification of one
 * equipment kind, copied from a Google2u Equipment table row, plus the player's level for that
 * item. Assigning Equip_ID, directly or through the id constructor, runs SetupEquip, which finds
 * the row by the enum name and fills every property. The level must then be assigned through
 * EquipLevel before GetTotalStatValue or GetTotalPower give real results; until then both log a
 * warning and return -1. Totals grow linearly: base value plus per-level increment times level.
 */
using UnityEngine;
using System;
using Google2u;
using CodeStage.AntiCheat.ObscuredTypes;

[Serializable]
public class Equip_Config  {

		/// <summary>
		/// Set only by the EquipLevel setter and never cleared; it gates the two total getters, so
		/// a config whose level was never assigned, even to 0, reports -1 instead of its base
		/// values.
		/// </summary>
		private bool equipLevelInitializedFromPF = false;

		private PrefabManager.EQUIP_ID equip_id;
		/// <summary>
		/// Row key derived from equip_id by name in SetupEquip; it keeps its default value until
		/// then.
		/// </summary>
		private Google2u.Equipment.rowIds typeGoogleFu;
		/// <summary>
		/// Only written and returned by the DataRow getter.
		/// </summary>
		private EquipmentRow dataRow;

		//Variables From Google 2U
		private string equipName;
		private ObscuredInt health;
		private ObscuredInt health_Upgrade;
		private ObscuredInt mana;
		private ObscuredInt mana_Upgrade;
		private ObscuredInt spellPower;
		private ObscuredInt spellPower_Upgrade;
		private ObscuredInt defense;
		private ObscuredInt defense_Upgrade;
		private ObscuredFloat critChance;
		private ObscuredFloat critChance_Upgrade;
		private ObscuredFloat spellCD;
		private ObscuredFloat spellCD_Upgrade;
		/// <summary>
		/// A plain int, unlike the other stats, which use ObscuredInt or ObscuredFloat.
		/// </summary>
		private int handSize;
		private ObscuredInt handSize_Upgrade;
		private ObscuredInt upgrade_GoldPrice;
		private ObscuredInt upgrade_GemsPrice;
		private ObscuredInt upgrade_CoalPrice;
		private ObscuredInt upgrade_IronPrice;
		private ObscuredInt upgrade_SilverPrice;
		private ObscuredInt upgrade_RubyPrice;
		private ObscuredInt forge_GoldPrice;
		private ObscuredInt forge_GemsPrice;
		private ObscuredInt forge_CoalPrice;
		private ObscuredInt forge_IronPrice;
		private ObscuredInt forge_SilverPrice;
		private ObscuredInt forge_RubyPrice;

		private PrefabManager.HERO_TYPE hero_type;
		private PrefabManager.BODY_PART body_part;
		private PrefabManager.RARITY rarity;

		private ObscuredInt power;
		private ObscuredInt upgrade_Power;
		private ObscuredInt maxUpgradeLevels;

		//Variables for individual equip configs
		private ObscuredInt equipLevel;

		/// <summary>
		/// Leaves every field at its default and does no table lookup; Equip_ID must be set
		/// afterwards for the stats to be filled.
		/// </summary>
		public Equip_Config()
		{
				
		}

		/// <summary>
		/// Goes through the Equip_ID setter, so the table row is loaded during construction and an
		/// unknown id throws here.
		/// </summary>
		public Equip_Config (PrefabManager.EQUIP_ID _equipID)
		{
			this.Equip_ID = _equipID;
		}

		public PrefabManager.EQUIP_ID Equip_ID
		{
			get
			{
				return equip_id;
			}
			set
			{
				equip_id = value;
				// Every assignment reloads all table values and overwrites any property set by
				// hand since; EquipLevel is not touched, so a level survives a change of id.
				SetupEquip ();
			}
		}

		/// <summary>
		/// Queries the Equipment table on each read, so SetupEquip does one lookup per copied
		/// column; it depends on typeGoogleFu having been set first.
		/// </summary>
		private EquipmentRow DataRow
		{
			get
			{
				dataRow = Equipment.Instance.GetRow (typeGoogleFu);
				return dataRow;
			}
		}

		public string EquipName
		{
			get
			{
				return equipName;
			}
			set
			{
				equipName = value;
			}
		}


		public ObscuredInt Health
		{
			get
			{
				return health;
			}
			set
			{
				health = value;
			}
		}

		public ObscuredInt Health_Upgrade
		{
			get
			{
				return health_Upgrade;
			}
			set
			{
				health_Upgrade = value;
			}
		}

		public ObscuredInt Mana
		{
			get
			{
				return mana;
			}
			set
			{
				mana = value;
			}
		}

		public ObscuredInt Mana_Upgrade
		{
			get
			{
				return mana_Upgrade;
			}
			set
			{
				mana_Upgrade = value;
			}
		}

		public ObscuredInt SpellPower
		{
			get
			{
				return spellPower;
			}
			set
			{
				spellPower = value;
			}
		}

		public ObscuredInt SpellPower_Upgrade
		{
			get
			{
				return spellPower_Upgrade;
			}
			set
			{
				spellPower_Upgrade = value;
			}
		}

		public ObscuredInt Defense
		{
			get
			{
				return defense;
			}
			set
			{
				defense = value;
			}
		}

		public ObscuredInt Defense_Upgrade
		{
			get
			{
				return defense_Upgrade;
			}
			set
			{
				defense_Upgrade = value;
			}
		}

		public ObscuredFloat CritChance
		{
			get
			{
				return critChance;
			}
			set
			{
				critChance = value;
			}
		}

		public ObscuredFloat CritChance_Upgrade
		{
			get
			{
				return critChance_Upgrade;
			}
			set
			{
				critChance_Upgrade = value;
			}
		}

		public ObscuredFloat SpellCD
		{
			get
			{
				return spellCD;
			}
			set
			{
				spellCD = value;
			}
		}

		public ObscuredFloat SpellCD_Upgrade
		{
			get
			{
				return spellCD_Upgrade;
			}
			set
			{
				spellCD_Upgrade = value;
			}
		}

		public int HandSize
		{
			get
			{
				return handSize;
			}
			set
			{
				handSize = value;
			}
		}

		public ObscuredInt HandSize_Upgrade
		{
			get
			{
				return handSize_Upgrade;
			}
			set
			{
				handSize_Upgrade = value;
			}
		}

		public ObscuredInt Upgrade_GoldPrice
		{
			get
			{
				return upgrade_GoldPrice;
			}
			set
			{
				upgrade_GoldPrice = value;
			}
		}

		public ObscuredInt Upgrade_GemsPrice
		{
			get
			{
				return upgrade_GemsPrice;
			}
			set
			{
				upgrade_GemsPrice = value;
			}
		}

		public ObscuredInt Upgrade_CoalPrice
		{
			get
			{
				return upgrade_CoalPrice;
			}
			set
			{
				upgrade_CoalPrice = value;
			}
		}

		public ObscuredInt Upgrade_IronPrice
		{
			get
			{
				return upgrade_IronPrice;
			}
			set
			{
				upgrade_IronPrice = value;
			}
		}

		public ObscuredInt Upgrade_SilverPrice
		{
			get
			{
				return upgrade_SilverPrice;
			}
			set
			{
				upgrade_SilverPrice = value;
			}
		}

		public ObscuredInt Upgrade_RubyPrice
		{
			get
			{
				return upgrade_RubyPrice;
			}
			set
			{
				upgrade_RubyPrice = value;
			}
		}

		public ObscuredInt Forge_GoldPrice
		{
			get
			{
				return forge_GoldPrice;
			}
			set
			{
				forge_GoldPrice = value;
			}
		}

		public ObscuredInt Forge_GemsPrice
		{
			get
			{
				return forge_GemsPrice;
			}
			set
			{
				forge_GemsPrice = value;
			}
		}

		public ObscuredInt Forge_CoalPrice
		{
			get
			{
				return forge_CoalPrice;
			}
			set
			{
				forge_CoalPrice = value;
			}
		}

		public ObscuredInt Forge_IronPrice
		{
			get
			{
				return forge_IronPrice;
			}
			set
			{
				forge_IronPrice = value;
			}
		}

		public ObscuredInt Forge_SilverPrice
		{
			get
			{
				return forge_SilverPrice;
			}
			set
			{
				forge_SilverPrice = value;
			}
		}

		public ObscuredInt Forge_RubyPrice
		{
			get
			{
				return forge_RubyPrice;
			}
			set
			{
				forge_RubyPrice = value;
			}
		}

		public PrefabManager.HERO_TYPE Hero_type
		{
			get
			{
				return hero_type;
			}
			set
			{
				hero_type = value;
			}
		}

		public PrefabManager.BODY_PART Body_part
		{
			get
			{
				return body_part;
			}
			set
			{
				body_part = value;
			}
		}

		public PrefabManager.RARITY Rarity
		{
			get
			{
				return rarity;
			}
			set
			{
				rarity = value;
			}
		}

		public ObscuredInt Power
		{
			get
			{
				return power;
			}
			set
			{
				power = value;
			}
		}

		public ObscuredInt Upgrade_Power
		{
			get
			{
				return upgrade_Power;
			}
			set
			{
				upgrade_Power = value;
			}
		}

		public ObscuredInt MaxUpgradeLevels
		{
			get
			{
				return maxUpgradeLevels;
			}
			set
			{
				maxUpgradeLevels = value;
			}
		}



		public ObscuredInt EquipLevel
		{
			get
			{
				return equipLevel;
			}
			set
			{
				equipLevel = value;
				// Any assignment, including 0, marks the level as loaded and unlocks the total
				// getters.
				equipLevelInitializedFromPF = true;
			}
		}



		

		public void SetupEquip()
		{
			// Enum.Parse matches names case-sensitively and throws ArgumentException if the
			// EQUIP_ID name has no rowIds member, so both enums must share member names; this must
			// run before any DataRow read below.
			typeGoogleFu = (Google2u.Equipment.rowIds)Enum.Parse (typeof(Google2u.Equipment.rowIds), Equip_ID.ToString ());

			EquipName = DataRow._Name;
			Health = DataRow._Health;
			Health_Upgrade = DataRow._Health_Upgrade;


			Mana = DataRow._Mana;
			Mana_Upgrade = DataRow._Mana_Upgrade;

			Defense = DataRow._Defense;
			Defense_Upgrade = DataRow._Defense_Upgrade;

			SpellPower = DataRow._SpellPower;
			SpellPower_Upgrade = DataRow._SpellPower_Upgrade;

			SpellCD = DataRow._SpellCD;
			SpellCD_Upgrade = DataRow._SpellCD_Upgrade;

			HandSize = DataRow._HandSize;
			HandSize_Upgrade = DataRow._HandSize_Upgrade;

			Power = DataRow._Power;
			Upgrade_Power = DataRow._Power_Upgrade;
			MaxUpgradeLevels = DataRow._Max_Upgrade_Level;

			CritChance = DataRow._CritChance;
			CritChance_Upgrade = DataRow._CritChance_Upgrade;

			Upgrade_GoldPrice = DataRow._Upgrade_GoldPrice;
			Upgrade_GemsPrice = DataRow._Upgrade_GemsPrice;
			Upgrade_CoalPrice = DataRow._Upgrade_CoalPrice;
			Upgrade_IronPrice = DataRow._Upgrade_IronPrice;
			Upgrade_SilverPrice = DataRow._Upgrade_SilverPrice;
			Upgrade_RubyPrice = DataRow._Upgrade_RubyPrice;

			Forge_GoldPrice = DataRow._Forge_GoldPrice;
			Forge_GemsPrice = DataRow._Forge_GemsPrice;
			Forge_CoalPrice = DataRow._Forge_CoalPrice;
			Forge_IronPrice = DataRow._Forge_IronPrice;
			Forge_SilverPrice = DataRow._Forge_SilverPrice;
			Forge_RubyPrice = DataRow._Forge_RubyPrice;

			// The table stores these three as text; each must exactly match a member name of its
			// enum or Enum.Parse throws, leaving the properties already copied above in place.
			Body_part = (PrefabManager.BODY_PART)Enum.Parse (typeof(PrefabManager.BODY_PART), DataRow._Body_Part);
			Hero_type = (PrefabManager.HERO_TYPE)Enum.Parse (typeof(PrefabManager.HERO_TYPE), DataRow._Hero_Type);
			Rarity = (PrefabManager.RARITY)Enum.Parse (typeof(PrefabManager.RARITY), DataRow._Rarity);
		}


		/// <summary>
		/// Returns base value plus per-level increment times EquipLevel; for example Health 100,
		/// Health_Upgrade 10 and level 3 give 100 + 10 * 3 = 130, and level 0 gives the base value
		/// alone.
		/// </summary>
		public float GetTotalStatValue (PrefabManager.STAT_TYPE statType)
		{
			if (equipLevelInitializedFromPF) {

				switch (statType) {
				case PrefabManager.STAT_TYPE.HEALTH:
					{
						return Health + Health_Upgrade * EquipLevel;
					}
				case PrefabManager.STAT_TYPE.MANA:
					{
						return Mana + Mana_Upgrade * EquipLevel;
					}
				case PrefabManager.STAT_TYPE.DEFENSE:
					{
						return Defense + Defense_Upgrade * EquipLevel;
					}
				case PrefabManager.STAT_TYPE.SPELL_POWER:
					{
						return SpellPower + SpellPower_Upgrade * EquipLevel;
					}
				// SPEED is computed from the SpellCD columns.
				case PrefabManager.STAT_TYPE.SPEED:
					{
						return SpellCD + SpellCD_Upgrade * EquipLevel;
					}
				case PrefabManager.STAT_TYPE.HAND_SIZE:
					{
						return HandSize + HandSize_Upgrade * EquipLevel;
					}
				case PrefabManager.STAT_TYPE.CRIT_CHANCE:
					{
						return CritChance + CritChance_Upgrade * EquipLevel;
					}
				}

			} else {
				Debug.LogWarning ("EQUIP LEVEL NOT INITIALIZED FROM PF, BUT STAT VALUE REQUESTED!!");
			}
			// Reached both when the level was never assigned and for any STAT_TYPE without a case
			// above, so -1 does not tell the two apart; callers receive it as a float.
			return -1;
		}

		/// <summary>
		/// Same linear rule as the stat totals: Power 50, Upgrade_Power 5 and level 4 give 50 + 4 *
		/// 5 = 70; returns -1 with a warning if the level was never assigned.
		/// </summary>
		public int GetTotalPower ()
		{
			if (equipLevelInitializedFromPF) {
				return Power + EquipLevel * Upgrade_Power;
			}

			Debug.LogWarning ("EQUIP LEVEL NOT INITIALIZED FROM PF, BUT TOTAL POWER REQUESTED!!");
			return -1;
		}
}
