/*
 * Fills the equipment detail panel for one selected piece, compared against the piece currently
 * worn. ShowDescription stores the selection and sets whether the equip and upgrade buttons can be
 * pressed. It then calls ShowItemStats, which writes each stat difference into EquipManager's
 * shared EquipmentStats and rebuilds the stat rows under StatsList_GO from a prefab. Both button
 * handlers act on the stored selection, so ShowDescription must run first for them to act on the
 * piece being shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipDescriptionScreen : MonoBehaviour {

	public Equip_Piece SelectedItem_EquipPiece;
	public Button EquipItem_Button;
	public Button LevelUP_Button;
	public EquipLevelPanel ItemStarsProgress;
	public GameObject StatsList_GO;
	public UpgradeItemPanel UpgradeWindow;
	public Text EquipName_Text;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Passes the stored piece's Equip_ID, cast to int, together with the player's current
	/// HeroType. After SetEquip, the doll is refreshed, the same piece is reselected in
	/// EquipManager and the equip sound plays.
	/// </summary>
	public void EquipClicked(){
		//add equip
		PlayerManagerCM.instance.SetEquip((int) SelectedItem_EquipPiece.EquipConfig.Equip_ID, PlayerManagerCM.instance.HeroType, false);
		EquipManager.instance.RefreshDoll();
		EquipManager.instance.EquipTypeSelected(SelectedItem_EquipPiece);
		AudioManager.instance.Inventory_ItemEquip_Audio.Play();
	}

	/// <summary>
	/// This handler does no level check itself; the upgrade limit is applied only through
	/// LevelUP_Button's interactable state, which ShowDescription sets.
	/// </summary>
	public void UpgradeClicked(){
		UpgradeWindow.ShowWindow(SelectedItem_EquipPiece);
	}

	public void ShowDescription(Equip_Piece equipToShow, Equip_Piece currentlyEquipedItem){
		this.SelectedItem_EquipPiece = equipToShow;
		// Upgrading stays available while the level is below the maximum. For example, level 2 of
		// 3 enables the button and level 3 of 3 disables it.
		LevelUP_Button.interactable = equipToShow.EquipConfig.EquipLevel < equipToShow.EquipConfig.MaxUpgradeLevels;
		// Equipping is disabled when the shown piece has the same Equip_ID as the worn one. The
		// comparison is by ID, so the button is disabled even when the two are different objects.
		EquipItem_Button.interactable = !(equipToShow.EquipConfig.Equip_ID == currentlyEquipedItem.EquipConfig.Equip_ID);
		ShowItemStats(equipToShow, currentlyEquipedItem);
	}

	/// <summary>
	/// For each stat, computes the shown piece's total minus the worn piece's total and stores it
	/// in EquipManager.instance.EquipmentStats, then builds one row for each stat the shown piece
	/// has. Both pieces must be non-null, because their EquipConfig is read on every call.
	/// </summary>
	private void ShowItemStats(Equip_Piece equipPieceToShow, Equip_Piece currentlyEquipedItem){
		EquipManager.instance.EquipmentStats.HealthChange = 0;
		EquipName_Text.text = equipPieceToShow.EquipConfig.EquipName;

		// Removes the rows from the previous call so that repeated selections don't stack entries.
		PrefabManager.instance.DestroyAllChildren(StatsList_GO.transform);		
		
		GameObject currentStat;
		float currentStatValue;
		float equipStatValue;

		// --------------- HEALTH ---------------
		currentStatValue = currentlyEquipedItem.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.HEALTH);
		equipStatValue = equipPieceToShow.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.HEALTH);
		// The health, mana, spell power, defense and hand size differences are cast to int, which
		// truncates toward zero. A shown total of 12.7 against a worn 10 gives 2, and 10 against
		// 12.7 gives -2.
		EquipManager.instance.EquipmentStats.HealthChange = (int)(equipStatValue - currentStatValue);		

		// --------------- MANA ---------------
		currentStatValue = (currentlyEquipedItem.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.MANA));
		equipStatValue = equipPieceToShow.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.MANA);
		EquipManager.instance.EquipmentStats.ManaChange = (int) (equipStatValue - currentStatValue);


		// --------------- POWER ---------------
		currentStatValue = (currentlyEquipedItem.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.SPELL_POWER));
		equipStatValue = equipPieceToShow.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.SPELL_POWER);
		EquipManager.instance.EquipmentStats.SpellPowerChange = (int) (equipStatValue - currentStatValue);


		// --------------- SPEED ---------------
		currentStatValue = (currentlyEquipedItem.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.SPEED));
		equipStatValue = equipPieceToShow.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.SPEED);
		// The speed and crit chance differences keep their fractional part as floats, and the
		// speed difference is stored in SpellCDChange.
		EquipManager.instance.EquipmentStats.SpellCDChange = (float) (equipStatValue - currentStatValue);

		// --------------- CRITIC CHANCE ---------------
		currentStatValue = (currentlyEquipedItem.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.CRIT_CHANCE));
		equipStatValue = equipPieceToShow.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.CRIT_CHANCE);
		EquipManager.instance.EquipmentStats.CriticalChanceChange = (float) (equipStatValue - currentStatValue);


		// --------------- DEFENSE ---------------
		currentStatValue = (currentlyEquipedItem.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.DEFENSE));
		equipStatValue = equipPieceToShow.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.DEFENSE);
		EquipManager.instance.EquipmentStats.DefenseChange = (int) (equipStatValue - currentStatValue);

			
		// --------------- HAND SIZE ---------------
		currentStatValue = (currentlyEquipedItem.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.HAND_SIZE));
		equipStatValue = equipPieceToShow.EquipConfig.GetTotalStatValue(PrefabManager.STAT_TYPE.HAND_SIZE);
		EquipManager.instance.EquipmentStats.HandSizeChange = (int) (equipStatValue - currentStatValue);


		// A row appears when the base stat is nonzero, or when the upgrade bonus is nonzero and
		// the piece has been upgraded at least once. Health 0 with Health_Upgrade 5 shows no row
		// at level 0 but does show one at level 1. The row displays the piece's total value, not
		// the difference computed above.
		if(equipPieceToShow.EquipConfig.Health != 0 || (equipPieceToShow.EquipConfig.Health_Upgrade != 0 && equipPieceToShow.EquipConfig.EquipLevel > 0)){		
			// Rows are added in the order health, mana, defense, spell power, crit chance, speed,
			// hand size, and that order is how they appear under StatsList_GO, which differs from
			// the order of the difference calculations above.
			currentStat = Instantiate(PrefabManager.instance.StatsEntry_Prefab) as GameObject;
			StatEntry health = currentStat.GetComponent<StatEntry>();
			health.gameObject.transform.SetParent(StatsList_GO.transform);
			health.StatType = PrefabManager.STAT_TYPE.HEALTH;
			health.StatAmount = equipPieceToShow.EquipConfig.GetTotalStatValue(health.StatType);
		}

		if(equipPieceToShow.EquipConfig.Mana != 0 || (equipPieceToShow.EquipConfig.Mana_Upgrade != 0 && equipPieceToShow.EquipConfig.EquipLevel > 0)){		
			currentStat = Instantiate(PrefabManager.instance.StatsEntry_Prefab) as GameObject;
			StatEntry mana = currentStat.GetComponent<StatEntry>();
			mana.gameObject.transform.SetParent(StatsList_GO.transform);
			mana.StatType = PrefabManager.STAT_TYPE.MANA;
			mana.StatAmount = equipPieceToShow.EquipConfig.GetTotalStatValue(mana.StatType);
		}

		if(equipPieceToShow.EquipConfig.Defense != 0 || (equipPieceToShow.EquipConfig.Defense_Upgrade != 0 && equipPieceToShow.EquipConfig.EquipLevel > 0)){		
			currentStat = Instantiate(PrefabManager.instance.StatsEntry_Prefab) as GameObject;
			StatEntry defense = currentStat.GetComponent<StatEntry>();
			currentStat.gameObject.transform.SetParent(StatsList_GO.transform);
			defense.StatType = PrefabManager.STAT_TYPE.DEFENSE;
			defense.StatAmount = equipPieceToShow.EquipConfig.GetTotalStatValue(defense.StatType);
		}

		if(equipPieceToShow.EquipConfig.SpellPower != 0 || (equipPieceToShow.EquipConfig.SpellPower_Upgrade != 0 && equipPieceToShow.EquipConfig.EquipLevel > 0)){		
			currentStat = Instantiate(PrefabManager.instance.StatsEntry_Prefab) as GameObject;
			StatEntry power = currentStat.GetComponent<StatEntry>();
			currentStat.gameObject.transform.SetParent(StatsList_GO.transform);
			power.StatType = PrefabManager.STAT_TYPE.SPELL_POWER;
			power.StatAmount = equipPieceToShow.EquipConfig.GetTotalStatValue(power.StatType);
		}

		if(equipPieceToShow.EquipConfig.CritChance != 0 || (equipPieceToShow.EquipConfig.CritChance_Upgrade != 0 && equipPieceToShow.EquipConfig.EquipLevel > 0)){		
			currentStat = Instantiate(PrefabManager.instance.StatsEntry_Prefab) as GameObject;
			StatEntry critChance = currentStat.GetComponent<StatEntry>();
			currentStat.gameObject.transform.SetParent(StatsList_GO.transform);
			critChance.StatType = PrefabManager.STAT_TYPE.CRIT_CHANCE;
			critChance.StatAmount = equipPieceToShow.EquipConfig.GetTotalStatValue(critChance.StatType);
		}

		if(equipPieceToShow.EquipConfig.SpellCD != 0 || (equipPieceToShow.EquipConfig.SpellCD_Upgrade != 0 && equipPieceToShow.EquipConfig.EquipLevel > 0)){		
			currentStat = Instantiate(PrefabManager.instance.StatsEntry_Prefab) as GameObject;
			StatEntry cooldown = currentStat.GetComponent<StatEntry>();
			currentStat.gameObject.transform.SetParent(StatsList_GO.transform);
			// The row driven by the SpellCD fields uses the SPEED stat type, the same type whose
			// difference was stored as SpellCDChange.
			cooldown.StatType = PrefabManager.STAT_TYPE.SPEED;
			cooldown.StatAmount = equipPieceToShow.EquipConfig.GetTotalStatValue(cooldown.StatType);
		}

		if(equipPieceToShow.EquipConfig.HandSize != 0 || (equipPieceToShow.EquipConfig.HandSize_Upgrade != 0 && equipPieceToShow.EquipConfig.EquipLevel > 0)){		
			currentStat = Instantiate(PrefabManager.instance.StatsEntry_Prefab) as GameObject;
			StatEntry hand = currentStat.GetComponent<StatEntry>();
			currentStat.gameObject.transform.SetParent(StatsList_GO.transform);
			hand.StatType = PrefabManager.STAT_TYPE.HAND_SIZE;
			hand.StatAmount = equipPieceToShow.EquipConfig.GetTotalStatValue(hand.StatType);		
		}

		
		// The stars show the current level out of the maximum upgrade levels.
		ItemStarsProgress.StarsAmount = equipPieceToShow.EquipConfig.EquipLevel;
		ItemStarsProgress.StartsMaxAmount = equipPieceToShow.EquipConfig.MaxUpgradeLevels;
	}
	
}
