/*
 * Builds the forge screen, a catalogue of 90 equipment IDs split by hero class (warrior, mage,
 * priest) and five rarity tiers. SetupForge fills the catalogue lists on its first call, empties
 * the five tier containers, and spawns one entry per ID for the current hero's class only. Each
 * entry's state is worked out in SpawnForgeSetEntry from the player's recipe list and the current
 * hero's equipment. SpawnForgeItem opens a detail item for one ID under ItemsInfoPlace_GO, and
 * Close_Clicked swaps the forge back for the main menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class Forge : MonoBehaviour {

    /// <summary>
    /// Panel switched on by SpawnForgeItem whenever a detail item is opened.
    /// </summary>
    public GameObject ResourcesPanel_GO;
    /// <summary>
    /// Parent for the detail item created by SpawnForgeItem.
    /// </summary>
    public GameObject ItemsInfoPlace_GO;
	/// <summary>
	/// The five ForgeSetItems_* objects are the tier containers; SetupForge clears all five before
	/// refilling the ones for the current class.
	/// </summary>
	public GameObject ForgeSetItems_Common_GO;
	public GameObject ForgeSetItems_Uncommon_GO;
	public GameObject ForgeSetItems_Rare_GO;
	public GameObject ForgeSetItems_Epic_GO;
	public GameObject ForgeSetItems_Legendary_GO;

	/// <summary>
	/// Warrior catalogue, one list per tier. SetupItems appends six IDs to each: armor, sword,
	/// helmet, boots, amulet and ring, suffixed 1 for Common up to 5 for Legendary.
	/// </summary>
	public List<PrefabManager.EQUIP_ID> WarriorEquipAll_Common = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> WarriorEquipAll_Uncommon = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> WarriorEquipAll_Rare = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> WarriorEquipAll_Epic = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> WarriorEquipAll_Legendary = new List<PrefabManager.EQUIP_ID>();

	/// <summary>
	/// Mage catalogue, filled like the warrior lists, with a staff in place of the sword.
	/// </summary>
	public List<PrefabManager.EQUIP_ID> MageEquipAll_Common = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> MageEquipAll_Uncommon = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> MageEquipAll_Rare = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> MageEquipAll_Epic = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> MageEquipAll_Legendary = new List<PrefabManager.EQUIP_ID>();

	/// <summary>
	/// Priest catalogue, same layout as the mage lists, also with a staff.
	/// </summary>
	public List<PrefabManager.EQUIP_ID> PriestEquipAll_Common = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> PriestEquipAll_Uncommon = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> PriestEquipAll_Rare = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> PriestEquipAll_Epic = new List<PrefabManager.EQUIP_ID>();
	public List<PrefabManager.EQUIP_ID> PriestEquipAll_Legendary = new List<PrefabManager.EQUIP_ID>();

	/// <summary>
	/// Fills all fifteen lists by appending. It never clears them, so each call adds another six
	/// copies to every list, on top of anything already there.
	/// </summary>
	void SetupItems()
	{
		// The insertion order here is the order the entries are spawned into each tier container.
		WarriorEquipAll_Common.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_1);
		WarriorEquipAll_Common.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_1);
		WarriorEquipAll_Common.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_1);
		WarriorEquipAll_Common.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_1);
		WarriorEquipAll_Common.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_1);
		WarriorEquipAll_Common.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_1);

		// Tier suffix 2 is Uncommon. The same six-slot pattern repeats for tiers 3 to 5 and for
		// the other classes.
		WarriorEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_2);
		WarriorEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_2);
		WarriorEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_2);
		WarriorEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_2);
		WarriorEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_2);
		WarriorEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_2);

		WarriorEquipAll_Rare.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_3);
		WarriorEquipAll_Rare.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_3);
		WarriorEquipAll_Rare.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_3);
		WarriorEquipAll_Rare.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_3);
		WarriorEquipAll_Rare.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_3);
		WarriorEquipAll_Rare.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_3);

		WarriorEquipAll_Epic.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_4);
		WarriorEquipAll_Epic.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_4);
		WarriorEquipAll_Epic.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_4);
		WarriorEquipAll_Epic.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_4);
		WarriorEquipAll_Epic.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_4);
		WarriorEquipAll_Epic.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_4);

		WarriorEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_5);
		WarriorEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_5);
		WarriorEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_5);
		WarriorEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_5);
		WarriorEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_5);
		WarriorEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_5);

		// Mage IDs use STAFF where the warrior block uses SWORD. The slot order is otherwise the
		// same.
		MageEquipAll_Common.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_1);
		MageEquipAll_Common.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_1);
		MageEquipAll_Common.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_1);
		MageEquipAll_Common.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_1);
		MageEquipAll_Common.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_1);
		MageEquipAll_Common.Add(PrefabManager.EQUIP_ID.MAGE_RING_1);

		MageEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_2);
		MageEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_2);
		MageEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_2);
		MageEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_2);
		MageEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_2);
		MageEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.MAGE_RING_2);

		MageEquipAll_Rare.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_3);
		MageEquipAll_Rare.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_3);
		MageEquipAll_Rare.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_3);
		MageEquipAll_Rare.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_3);
		MageEquipAll_Rare.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_3);
		MageEquipAll_Rare.Add(PrefabManager.EQUIP_ID.MAGE_RING_3);

		MageEquipAll_Epic.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_4);
		MageEquipAll_Epic.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_4);
		MageEquipAll_Epic.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_4);
		MageEquipAll_Epic.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_4);
		MageEquipAll_Epic.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_4);
		MageEquipAll_Epic.Add(PrefabManager.EQUIP_ID.MAGE_RING_4);

		MageEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_5);
		MageEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_5);
		MageEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_5);
		MageEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_5);
		MageEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_5);
		MageEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.MAGE_RING_5);

		// The priest block mirrors the mage block, with PRIEST_ IDs.
		PriestEquipAll_Common.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_1);
		PriestEquipAll_Common.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_1);
		PriestEquipAll_Common.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_1);
		PriestEquipAll_Common.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_1);
		PriestEquipAll_Common.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_1);
		PriestEquipAll_Common.Add(PrefabManager.EQUIP_ID.PRIEST_RING_1);

		PriestEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_2);
		PriestEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_2);
		PriestEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_2);
		PriestEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_2);
		PriestEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_2);
		PriestEquipAll_Uncommon.Add(PrefabManager.EQUIP_ID.PRIEST_RING_2);

		PriestEquipAll_Rare.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_3);
		PriestEquipAll_Rare.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_3);
		PriestEquipAll_Rare.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_3);
		PriestEquipAll_Rare.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_3);
		PriestEquipAll_Rare.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_3);
		PriestEquipAll_Rare.Add(PrefabManager.EQUIP_ID.PRIEST_RING_3);

		PriestEquipAll_Epic.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_4);
		PriestEquipAll_Epic.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_4);
		PriestEquipAll_Epic.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_4);
		PriestEquipAll_Epic.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_4);
		PriestEquipAll_Epic.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_4);
		PriestEquipAll_Epic.Add(PrefabManager.EQUIP_ID.PRIEST_RING_4);

		PriestEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_5);
		PriestEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_5);
		PriestEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_5);
		PriestEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_5);
		PriestEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_5);
		PriestEquipAll_Legendary.Add(PrefabManager.EQUIP_ID.PRIEST_RING_5);
	}

    // Update is called once per frame
    void Update() {
    }

	/// <summary>
	/// Rebuilds every tier container and then shows the forge. Pass InitCall as true only on the
	/// first call for this instance. SetupItems appends, so a second true call would list every ID
	/// twice and spawn two entries for each.
	/// </summary>
	public void SetupForge(bool InitCall)
	{
		if (InitCall)
		{
			// The catalogue must be filled before the spawn loops below. Otherwise they iterate
			// empty lists and the containers stay empty.
			SetupItems ();
		}

		// Removes the entries left by the previous call. Without this, each refresh would add a
		// full new set beside the old one.
		PrefabManager.instance.DestroyAllChildren (ForgeSetItems_Common_GO.transform);
		PrefabManager.instance.DestroyAllChildren (ForgeSetItems_Uncommon_GO.transform);
		PrefabManager.instance.DestroyAllChildren (ForgeSetItems_Rare_GO.transform);
		PrefabManager.instance.DestroyAllChildren (ForgeSetItems_Epic_GO.transform);
		PrefabManager.instance.DestroyAllChildren (ForgeSetItems_Legendary_GO.transform);

		// The three hero-type checks are independent ifs, so only the block matching HeroType
		// runs. If HeroType matches none of them, all five containers are left empty and the forge
		// is still shown.
		if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
		{
			foreach (PrefabManager.EQUIP_ID item in WarriorEquipAll_Common)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Common_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in WarriorEquipAll_Uncommon)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Uncommon_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in WarriorEquipAll_Rare)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Rare_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in WarriorEquipAll_Epic)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Epic_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in WarriorEquipAll_Legendary)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Legendary_GO.transform);
			}
		} 

		// Mage block. Same tier-to-container mapping as the warrior block.
		if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
		{
			foreach (PrefabManager.EQUIP_ID item in MageEquipAll_Common)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Common_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in MageEquipAll_Uncommon)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Uncommon_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in MageEquipAll_Rare)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Rare_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in MageEquipAll_Epic)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Epic_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in MageEquipAll_Legendary)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Legendary_GO.transform);
			}
		} 

		// Priest block. Same tier-to-container mapping.
		if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
		{
			foreach (PrefabManager.EQUIP_ID item in PriestEquipAll_Common)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Common_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in PriestEquipAll_Uncommon)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Uncommon_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in PriestEquipAll_Rare)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Rare_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in PriestEquipAll_Epic)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Epic_GO.transform);
			}
			foreach (PrefabManager.EQUIP_ID item in PriestEquipAll_Legendary)
			{
				SpawnForgeSetEntry (item, ForgeSetItems_Legendary_GO.transform);
			}
		} 

        // Activated only after all entries exist, so the forge never appears half filled.
        gameObject.SetActive(true);

    }

	/// <summary>
	/// Opens the detail view for one equipment ID. It also clears the stored Important_Forge flag
	/// and hides its indicator, so the flag stays down on later launches.
	/// </summary>
	public void SpawnForgeItem(PrefabManager.EQUIP_ID forgeItemType)
	{
		// Shown before the item is created.
		ResourcesPanel_GO.SetActive (true);
		GameObject _forgeItem = Instantiate<GameObject> (PrefabManager.instance.ForgeItemPrefab);
		ForgeItem forgeItemScript = _forgeItem.GetComponent<ForgeItem> ();
		// A fresh Equip_Config is built from the ID on every call, and the spawned item receives
		// it.
		forgeItemScript.EquipConfig = new Equip_Config(forgeItemType);
		// SetParent with one argument keeps the world position, which can change the local scale.
		// The next line therefore resets the scale to 1.
		_forgeItem.gameObject.transform.SetParent (ItemsInfoPlace_GO.transform);
		_forgeItem.gameObject.transform.localScale = new Vector3 (1, 1, 1);
		// Written as 0 and saved at once, so the cleared state persists even if the game closes
		// right afterwards.
		PlayerPrefs.SetInt ("Important_Forge", 0);
		PlayerPrefs.Save ();
		GUIManagerCM.instance.Important_Forge.SetActive (false);
	}

	// Helper below

	void SpawnForgeSetEntry(PrefabManager.EQUIP_ID forgeItemType, Transform parent)
	{
		// Creates one catalogue entry and sets its ID, rarity and progress state before parenting
		// it under the given tier container.
		GameObject _forgeItem = Instantiate<GameObject> (PrefabManager.instance.ForgeSetEntryPrefab);
		ForgeSetItem forgeItemScript = _forgeItem.GetComponent<ForgeSetItem> ();

		// Only the config's Rarity is used here. The entry's rarity comes from this config, not
		// from the container it is placed in.
		Equip_Config equipCFG = new Equip_Config (forgeItemType);

		forgeItemScript.EquipID = forgeItemType;
		forgeItemScript.Rarity = equipCFG.Rarity;
		
		// State is decided by later checks overriding earlier ones: NOT_FOUND_YET, then
		// RECIPE_FOUND, then RECIPE_CRAFTED.
		forgeItemScript.State = ForgeSetItem.FORGE_SET_ITEM_STATE.RECIPE_NOT_FOUND_YET;

		// The recipe list is searched for the enum's integer value written as a string. For
		// example, an ID whose value is 12 matches only the entry "12".
		if (PlayerManagerCM.instance.Recipes_Current.GetItems_List().Contains ( 			((int) forgeItemType ).ToString() ) ) {
			forgeItemScript.State = ForgeSetItem.FORGE_SET_ITEM_STATE.RECIPE_FOUND;
		}

		// Any non-null result from GetPropsForItem marks the entry as crafted. This wins even when
		// the recipe check above failed, so a crafted item without a recorded recipe still shows
		// RECIPE_CRAFTED.
		if (PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem ((int)forgeItemType, 0) != null) {
			forgeItemScript.State = ForgeSetItem.FORGE_SET_ITEM_STATE.RECIPE_CRAFTED;
		}

		// Parenting happens after the state is set. The scale reset on the next line cancels any
		// scale change from keeping the world position.
		_forgeItem.gameObject.transform.SetParent (parent);
		_forgeItem.gameObject.transform.localScale = new Vector3 (1, 1, 1);
		
	}

	// Button Section

	public void Close_Clicked()
	{
        // Shows the main menu, then hides the forge object. Spawned entries are left in place and
        // are cleared on the next SetupForge call.
        GUIManagerCM.instance.MainMenu_Screen.SetActive(true);
        gameObject.SetActive(false);
    }
}
