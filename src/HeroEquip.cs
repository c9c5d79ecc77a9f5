/*
 * Holds a hero's six equipment slots (head, body, weapon, boots, amulet and ring), each an
 * Equip_Config. They are filled either all at once by the six-argument constructor or one item at
 * a time by AddEquip, which routes an item ID to a slot by the body part its config reports.
 * GetEquip reads a slot back, and GetTotalEquipPower sums the power of all filled slots.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;


		public class HeroEquip
		{
				private Equip_Config			Equip_Head;
				private Equip_Config			Equip_Body;
				private Equip_Config			Equip_Weapon;
				private Equip_Config			Equip_Boots;
				private Equip_Config			Equip_Amulet;
				private Equip_Config			Equip_Ring;
				/// <summary>
				/// Set by the six-argument constructor and by every AddEquip call; while false,
				/// GetTotalEquipPower returns 0 without reading any slot.
				/// </summary>
				private bool							equipInitialized;
				public HeroEquip()
				{
				}
				/// <summary>
				/// Arguments are stored as given, so a null argument leaves that slot empty, and
				/// SlotPower counts it as 0.
				/// </summary>
				public HeroEquip(Equip_Config _equip_Head, Equip_Config _equip_Body, Equip_Config _equip_Weapon, Equip_Config _equip_Boots, Equip_Config _equip_Amulet, Equip_Config _equip_Ring)
				{
						equipInitialized	=true;
						Equip_Head				=_equip_Head;
						Equip_Body				=_equip_Body;
						Equip_Weapon			=_equip_Weapon;
						Equip_Boots				=_equip_Boots;
						Equip_Amulet			=_equip_Amulet;
						Equip_Ring				=_equip_Ring;
				}
				public void AddEquip(int _equipID, int _equipLevel)
				{
						// The flag is set before the body part is checked, so it stays true even
						// when no branch below matches.
						equipInitialized	=true;
						// This config is built only to read Body_part; the chosen slot gets its
						// own new config. Adding to a filled slot replaces the previous item and
						// its level.
						Equip_Config tempEquip		=new Equip_Config((PrefabManager.EQUIP_ID)_equipID);
						if (tempEquip.Body_part==PrefabManager.BODY_PART.BODY)
						{
								Equip_Body						=new Equip_Config((PrefabManager.EQUIP_ID)_equipID);
								Equip_Body.EquipLevel	=_equipLevel;
								return;
						}
						if (tempEquip.Body_part==PrefabManager.BODY_PART.HEAD)
						{
								Equip_Head						=new Equip_Config((PrefabManager.EQUIP_ID)_equipID);
								Equip_Head.EquipLevel	=_equipLevel;
								return;
						}
						if (tempEquip.Body_part==PrefabManager.BODY_PART.WEAPON)
						{
								Equip_Weapon						=new Equip_Config((PrefabManager.EQUIP_ID)_equipID);
								Equip_Weapon.EquipLevel	=_equipLevel;
								return;
						}
						if (tempEquip.Body_part==PrefabManager.BODY_PART.BOOTS)
						{
								Equip_Boots							=new Equip_Config((PrefabManager.EQUIP_ID)_equipID);
								Equip_Boots.EquipLevel	=_equipLevel;
								return;
						}
						if (tempEquip.Body_part==PrefabManager.BODY_PART.AMULET)
						{
								Equip_Amulet						=new Equip_Config((PrefabManager.EQUIP_ID)_equipID);
								Equip_Amulet.EquipLevel	=_equipLevel;
								return;
						}
						if (tempEquip.Body_part==PrefabManager.BODY_PART.RING)
						{
								Equip_Ring							=new Equip_Config((PrefabManager.EQUIP_ID)_equipID);
								Equip_Ring.EquipLevel	=_equipLevel;
								return;
						}
				}
				public Equip_Config GetEquip(PrefabManager.BODY_PART equipType)
				{
						// Stays null for a body part outside the six, and a listed slot that was
						// never filled also returns null.
						Equip_Config tempEquip=null;
						if (equipType==PrefabManager.BODY_PART.HEAD)
						{
								tempEquip=Equip_Head;
								return tempEquip;
						}
						if (equipType==PrefabManager.BODY_PART.BODY)
						{
								tempEquip=Equip_Body;
								return tempEquip;
						}
						if (equipType==PrefabManager.BODY_PART.WEAPON)
						{
								tempEquip=Equip_Weapon;
								return tempEquip;
						}
						if (equipType==PrefabManager.BODY_PART.BOOTS)
						{
								tempEquip=Equip_Boots;
								return tempEquip;
						}
						if (equipType==PrefabManager.BODY_PART.AMULET)
						{
								tempEquip=Equip_Amulet;
								return tempEquip;
						}
						if (equipType==PrefabManager.BODY_PART.RING)
						{
								tempEquip=Equip_Ring;
								return tempEquip;
						}
						return tempEquip;
				}
				public int GetTotalEquipPower()
				{
						int power=0;
						if (equipInitialized)
						{
								// Example: body power 10, weapon 25 and the other four slots null
								// gives 10 + 25 = 35.
								power=SlotPower(Equip_Body)+SlotPower(Equip_Weapon)+SlotPower(Equip_Head)+SlotPower(Equip_Boots)+SlotPower(Equip_Amulet)+SlotPower(Equip_Ring);
						}
						return power;
				}
				private static int SlotPower(Equip_Config equip)
				{
						return equip==null ? 0 : equip.GetTotalPower();
				}
		};
