/*
 * Shows an upgrade dialog for one equipment piece, listing its stat gains and its price in several
 * currencies, and performs the upgrade when the player can pay. ShowWindow stores the piece,
 * rebuilds both lists from its EquipConfig, hides the equipment doll and activates this panel;
 * HideUpgradeWindow reverses that. Upgrade checks six currencies against the piece's prices and
 * subtracts them. It then raises the level of the piece selected in EquipManager's description
 * panel, writes that level into the hero's item props, refreshes the doll and selection, and saves
 * the equipment string for the current hero type. Prices and stats come from equipToShow, while
 * the level shown and raised comes from the selected piece, so ShowWindow is expected to receive
 * that same piece.
 */
using UnityEngine;
using UnityEngine.UI;
using BrivaVia;

public class UpgradeItemPanel : MonoBehaviour {

    /// <summary>
    /// Set true in ShowWindow and false in Start and HideUpgradeWindow.
    /// </summary>
    public bool IsUpgradeWindowShowing;
	public Button Upgrade_Button;
	public GameObject StatsList_GO,PriceList_GO; 
    public Text LevelCurrent_Text,LevelNext_Text;

    /// <summary>
    /// The piece passed to ShowWindow; it is null until then, so Upgrade and both Show methods need
    /// ShowWindow to run first.
    /// </summary>
    Equip_Piece equipToShow;

    // Use this for initialization
    void Start () {
        IsUpgradeWindowShowing = false;
    }

    // Update is called once per frame
    void Update () {
	
	}

    /// <summary>
    /// Both lists are cleared and rebuilt on every call, so reopening the panel for another piece
    /// leaves no old rows behind. HideUpgradeWindow reactivates the doll hidden here.
    /// </summary>
    public void ShowWindow(Equip_Piece equipToUpgrade)
    {
		IsUpgradeWindowShowing = true; 
        equipToShow = equipToUpgrade;
        ShowUpgradeBenefitStats();
        ShowUpgradePrice();
        EquipManager.instance.Doll.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }



	/// <summary>
	/// All six checks must pass before any currency is taken. A shortfall in any one, for example
	/// 100 gold against a price of 150, spends nothing and shows the message instead. Prices are
	/// cast to int, and a zero price always passes its check.
	/// </summary>
	public void Upgrade()
	{                
        Debug.Log(equipToShow.EquipConfig.Upgrade_GoldPrice.ToString());
        if (Lantelin.Currency.Gold.Amount >= (int)equipToShow.EquipConfig.Upgrade_GoldPrice && 
            Lantelin.Currency.Gems.Amount >= (int)equipToShow.EquipConfig.Upgrade_GemsPrice && 
            Lantelin.Currency.Coal.Amount >= (int)equipToShow.EquipConfig.Upgrade_CoalPrice && 
            Lantelin.Currency.Iron.Amount >= (int)equipToShow.EquipConfig.Upgrade_IronPrice && 
            Lantelin.Currency.Silver.Amount >= (int)equipToShow.EquipConfig.Upgrade_SilverPrice && 
            Lantelin.Currency.Ruby.Amount >= (int)equipToShow.EquipConfig.Upgrade_RubyPrice)
        {
            // Each currency is reduced by the same int price it was checked against above.
            Lantelin.Currency.Gold.SubtractCurrency((int)equipToShow.EquipConfig.Upgrade_GoldPrice, null);
            Lantelin.Currency.Coal.SubtractCurrency((int)equipToShow.EquipConfig.Upgrade_CoalPrice, null);
            Lantelin.Currency.Iron.SubtractCurrency((int)equipToShow.EquipConfig.Upgrade_IronPrice, null);
            Lantelin.Currency.Silver.SubtractCurrency((int)equipToShow.EquipConfig.Upgrade_SilverPrice, null);
            Lantelin.Currency.Ruby.SubtractCurrency((int)equipToShow.EquipConfig.Upgrade_RubyPrice, null);
            Lantelin.Currency.Gems.SubtractCurrency((int)equipToShow.EquipConfig.Upgrade_GemsPrice, null);

            // Checks the level against the cap. With level 4 and MaxUpgradeLevels 5, the piece
            // rises to 5 and the button below becomes non-interactable.
            if (EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.EquipLevel < EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.MaxUpgradeLevels)
            {
                EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.EquipLevel++;
                EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.Setup();
                // Index 2 of the props array for this item id is set to the new level, so the
                // hero's item data holds the upgrade before SetEquip and the save below.
                PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.Equip_ID, 0)[2] = EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.EquipLevel;
                PlayerManagerCM.instance.SetEquip((int)EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.Equip_ID, PlayerManagerCM.instance.HeroType, false);
                EquipManager.instance.RefreshDoll();
                EquipManager.instance.EquipTypeSelected(EquipManager.instance.EquipDescription.SelectedItem_EquipPiece);
                AudioManager.instance.Inventory_ItemEquip_Audio.Play();
                // Uses the same rule as ShowUpgradeBenefitStats, so the button reflects the level
                // just reached.
                Upgrade_Button.interactable = EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.EquipLevel < EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.MaxUpgradeLevels;

                // Only the active hero type's equipment is saved, each type under its own key with
                // its own Items_string. A hero type outside these three is not saved.
                if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
                {
                    PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Warrior", PlayerManagerCM.instance.PlayerEquip_Warrior.Items_string, false);
                }
                else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
                {
                    PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Mage", PlayerManagerCM.instance.PlayerEquip_Mage.Items_string, false);
                }
                else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
                {
                    PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Priest", PlayerManagerCM.instance.PlayerEquip_Priest.Items_string, false);
                }
                // Closes only after a successful upgrade; reopening rebuilds the lists for the new
                // level.
                HideUpgradeWindow();
            }
            else
            {
                Debug.Log("Ops wtf?");
            }
        }
        else
        {
			GUIManagerCM.instance.ShowGameMessage (false, "Not enough resources!");
        }

    }

    /// <summary>
    /// Builds one PriceEntry per nonzero price, in the order gold, gems, coal, iron, silver, ruby;
    /// zero prices get no row. The labels read the selected piece, showing for example Level 3 and
    /// Level 4 when its level is 3.
    /// </summary>
    void ShowUpgradePrice()
    {
        LevelCurrent_Text.text = "Level " + EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.EquipLevel.ToString();
        LevelNext_Text.text = "Level " + (EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.EquipLevel+1).ToString();
		//clear list
		PrefabManager.instance.DestroyAllChildren(PriceList_GO.transform);
        // create panel with gold price
        GameObject newEntry;
        if (equipToShow.EquipConfig.Upgrade_GoldPrice != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
            PriceEntry priceEntry = newEntry.GetComponent<PriceEntry>();
            newEntry.gameObject.transform.SetParent(PriceList_GO.transform);
            priceEntry.Amount = (int)equipToShow.EquipConfig.Upgrade_GoldPrice;
			priceEntry.CurrentyType = BrivaVia.CurrencyManager.CURRENCY_TYPE.GOLD;
        }

        if (equipToShow.EquipConfig.Upgrade_GemsPrice != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
            PriceEntry priceEntry = newEntry.GetComponent<PriceEntry>();
            newEntry.gameObject.transform.SetParent(PriceList_GO.transform);
            priceEntry.Amount = (int)equipToShow.EquipConfig.Upgrade_GemsPrice;
			priceEntry.CurrentyType = BrivaVia.CurrencyManager.CURRENCY_TYPE.GEMS;
        }
        if (equipToShow.EquipConfig.Upgrade_CoalPrice != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
            PriceEntry priceEntry = newEntry.GetComponent<PriceEntry>();
            newEntry.gameObject.transform.SetParent(PriceList_GO.transform);
            priceEntry.Amount = (int)equipToShow.EquipConfig.Upgrade_CoalPrice;
			priceEntry.CurrentyType = BrivaVia.CurrencyManager.CURRENCY_TYPE.COAL;
        }
        if (equipToShow.EquipConfig.Upgrade_IronPrice != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
            PriceEntry priceEntry = newEntry.GetComponent<PriceEntry>();
            newEntry.gameObject.transform.SetParent(PriceList_GO.transform);
            priceEntry.Amount = (int)equipToShow.EquipConfig.Upgrade_IronPrice;
			priceEntry.CurrentyType = BrivaVia.CurrencyManager.CURRENCY_TYPE.IRON;
        }
        if (equipToShow.EquipConfig.Upgrade_SilverPrice != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
            PriceEntry priceEntry = newEntry.GetComponent<PriceEntry>();
            newEntry.gameObject.transform.SetParent(PriceList_GO.transform);
            priceEntry.Amount = (int)equipToShow.EquipConfig.Upgrade_SilverPrice;
			priceEntry.CurrentyType = BrivaVia.CurrencyManager.CURRENCY_TYPE.SILVER;
        }
        if (equipToShow.EquipConfig.Upgrade_RubyPrice != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
            PriceEntry priceEntry = newEntry.GetComponent<PriceEntry>();
            newEntry.gameObject.transform.SetParent(PriceList_GO.transform);
            priceEntry.Amount = (int)equipToShow.EquipConfig.Upgrade_RubyPrice;
			priceEntry.CurrentyType = BrivaVia.CurrencyManager.CURRENCY_TYPE.RUBY;
        }
    }

    /// <summary>
    /// Follows the same pattern for stats, creating one StatEntry per nonzero upgrade value.
    /// CritChance and SpellCD keep fractions through a float cast while the others are cast to int.
    /// SpellCD is listed under the SPEED stat type.
    /// </summary>
    void ShowUpgradeBenefitStats()
    {
        GameObject newEntry;
        // Disables the button at the cap, for example at level 5 with MaxUpgradeLevels 5.
        Upgrade_Button.interactable = EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.EquipLevel < EquipManager.instance.EquipDescription.SelectedItem_EquipPiece.EquipConfig.MaxUpgradeLevels;
		//clear list
		PrefabManager.instance.DestroyAllChildren(StatsList_GO.transform);
        // create panel with health benefit
        if (equipToShow.EquipConfig.Health_Upgrade != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry statEntry = newEntry.GetComponent<StatEntry>();
            newEntry.gameObject.transform.SetParent(StatsList_GO.transform);
            statEntry.StatAmount = (int)equipToShow.EquipConfig.Health_Upgrade;
            statEntry.StatType = PrefabManager.STAT_TYPE.HEALTH;
        }
        if (equipToShow.EquipConfig.Mana_Upgrade != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry statEntry = newEntry.GetComponent<StatEntry>();
            newEntry.gameObject.transform.SetParent(StatsList_GO.transform);
            statEntry.StatAmount = (int)equipToShow.EquipConfig.Mana_Upgrade;
            statEntry.StatType = PrefabManager.STAT_TYPE.MANA;
        }
        if (equipToShow.EquipConfig.Defense_Upgrade != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry statEntry = newEntry.GetComponent<StatEntry>();
            newEntry.gameObject.transform.SetParent(StatsList_GO.transform);
            statEntry.StatAmount = (int)equipToShow.EquipConfig.Defense_Upgrade;
            statEntry.StatType = PrefabManager.STAT_TYPE.DEFENSE;
        }
        if (equipToShow.EquipConfig.SpellPower_Upgrade != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry statEntry = newEntry.GetComponent<StatEntry>();
            newEntry.gameObject.transform.SetParent(StatsList_GO.transform);
            statEntry.StatAmount = (int)equipToShow.EquipConfig.SpellPower_Upgrade;
            statEntry.StatType = PrefabManager.STAT_TYPE.SPELL_POWER;
        }
        if (equipToShow.EquipConfig.CritChance_Upgrade != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry statEntry = newEntry.GetComponent<StatEntry>();
            newEntry.gameObject.transform.SetParent(StatsList_GO.transform);
            statEntry.StatAmount = (float)equipToShow.EquipConfig.CritChance_Upgrade;
            statEntry.StatType = PrefabManager.STAT_TYPE.CRIT_CHANCE;
        }
        if (equipToShow.EquipConfig.SpellCD_Upgrade != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry statEntry = newEntry.GetComponent<StatEntry>();
            newEntry.gameObject.transform.SetParent(StatsList_GO.transform);
            statEntry.StatAmount = (float)equipToShow.EquipConfig.SpellCD_Upgrade;
            statEntry.StatType = PrefabManager.STAT_TYPE.SPEED;
        }
        if (equipToShow.EquipConfig.HandSize_Upgrade != 0)
        {
            newEntry = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry statEntry = newEntry.GetComponent<StatEntry>();
            newEntry.gameObject.transform.SetParent(StatsList_GO.transform);
            statEntry.StatAmount = (int)equipToShow.EquipConfig.HandSize_Upgrade;
            statEntry.StatType = PrefabManager.STAT_TYPE.HAND_SIZE;
        }
    }

    /// <summary>
    /// Reverses ShowWindow: shows the doll again, clears the flag and hides this panel. Upgrade
    /// also calls it after a successful upgrade.
    /// </summary>
    public void HideUpgradeWindow()
    {
        EquipManager.instance.Doll.gameObject.SetActive(true);
        IsUpgradeWindowShowing = false;
        this.gameObject.SetActive(false);
    }

}
