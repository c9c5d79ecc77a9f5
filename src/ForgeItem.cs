/*
 * Drives one forge entry card. Assigning an Equip_Config fills the name, icon, body-part and
 * rarity label, and a list of currency price entries. The card can switch that same list area
 * between prices and base and fully upgraded stats. Price and stat rows are prefab instances
 * parented under PriceList_GO, and each rebuild first destroys that container's children because
 * the setters only ever add rows. ForgeButtonClicked checks all six currencies against the
 * config's forge prices, spends them, appends an item record to the current hero, requests a
 * per-hero save through PlayfabManagerCM, refreshes related UI and destroys the card.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using MovementEffects;
using BrivaVia;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects Switch_Text, Rarity_Text, ItemImage, ItemName_Text and PriceList_GO to be assigned in
/// the Inspector. Only ItemName_Text is null-checked, so the others must be set before EquipConfig
/// is assigned.
/// </summary>
public class ForgeItem : MonoBehaviour
{
    public Text Switch_Text;
    public Text Rarity_Text;
    public Image ItemImage;
    public Text ItemName_Text;
    public GameObject PriceList_GO;

    /// <summary>
    /// Set only through EquipConfig. ShowStats and ForgeButtonClicked read prices and stats
    /// straight from it, so a config must be assigned before either runs.
    /// </summary>
    private Equip_Config equipConfig;
    private string forgeItemName;
    private PrefabManager.RARITY rarity;
    private PrefabManager.BODY_PART bodyPart;
    /// <summary>
    /// ObscuredInt keeps each price encrypted in memory and converts implicitly to and from int,
    /// which is why the comparisons and assignments below treat it like a plain int.
    /// </summary>
    private ObscuredInt goldPrice, gemsPrice, coalPrice, ironPrice, silverPrice, rubyPrice;
    /// <summary>
    /// Assigning a config is the card's entry point. The setter immediately calls ShowPrice, which
    /// dereferences the config to rebuild every visible field, so the value must not be null.
    /// </summary>
    public Equip_Config EquipConfig
    {
        get
        {
            return equipConfig;
        }
        set
        {
            equipConfig = value;
            ShowPrice();
        }
    }

    public string ForgeItemName
    {
        get
        {
            return forgeItemName;
        }
        // The label is updated only when ItemName_Text is assigned. The stored name is still used
        // later in the forge success message.
        set
        {
            forgeItemName = value;
            if (ItemName_Text != null)
            {
                ItemName_Text.text = forgeItemName;
            }
        }
    }

    public PrefabManager.RARITY Rarity
    {
        get
        {
            return rarity;
        }
        // Colors both the rarity label and the name with the same rarity color. It appends the
        // rarity name to Rarity_Text instead of replacing it, so it relies on BodyPart having just
        // reset that text.
        set
        {
            rarity = value;
            Rarity_Text.color = PrefabManager.instance.GetColorByRarity(rarity, false);
            ItemName_Text.color = PrefabManager.instance.GetColorByRarity(rarity, false);
            Rarity_Text.text += PrefabManager.instance.GetRarityName(rarity);
        }
    }

    public PrefabManager.BODY_PART BodyPart
    {
        get
        {
            return bodyPart;
        }
        // Overwrites Rarity_Text with the body-part name and a trailing space. With Rarity set
        // afterwards, the label reads body part, space, rarity name, and repeated ShowPrice calls
        // do not pile up rarity names.
        set
        {
            bodyPart = value;
            Rarity_Text.text = PrefabManager.instance.GetBodyPartName(bodyPart) + " ";
        }
    }

    public ObscuredInt GoldPrice
    {
        get
        {
            return goldPrice;
        }
        // Each positive price adds one PriceEntry row under PriceList_GO. A zero or negative price
        // adds nothing and removes nothing, so setting a price twice without clearing the
        // container leaves two rows. The other five price setters follow this same pattern with
        // their own currency type.
        set
        {
            goldPrice = value;
            if (goldPrice > 0)
            {
                GameObject go = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
                PriceEntry pe = go.GetComponent<PriceEntry>();
                // Parenting the row under PriceList_GO is what lets DestroyAllChildren in
                // ShowPrice and ShowStats remove it again.
                go.gameObject.transform.SetParent(PriceList_GO.transform);
                pe.Amount = goldPrice;
                pe.CurrentyType = CurrencyManager.CURRENCY_TYPE.GOLD;
            }
        }
    }

    public ObscuredInt GemsPrice
    {
        get
        {
            return gemsPrice;
        }
        set
        {
            gemsPrice = value;
            if (gemsPrice > 0)
            {
                GameObject go = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
                PriceEntry pe = go.GetComponent<PriceEntry>();
                go.gameObject.transform.SetParent(PriceList_GO.transform);
                pe.Amount = gemsPrice;
                pe.CurrentyType = CurrencyManager.CURRENCY_TYPE.GEMS;
            }
        }
    }

    public ObscuredInt CoalPrice
    {
        get
        {
            return coalPrice;
        }
        set
        {
            coalPrice = value;
            if (coalPrice > 0)
            {
                GameObject go = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
                PriceEntry pe = go.GetComponent<PriceEntry>();
                go.gameObject.transform.SetParent(PriceList_GO.transform);
                pe.Amount = coalPrice;
                pe.CurrentyType = CurrencyManager.CURRENCY_TYPE.COAL;
            }
        }
    }

    public ObscuredInt IronPrice
    {
        get
        {
            return ironPrice;
        }
        set
        {
            ironPrice = value;
            if (ironPrice > 0)
            {
                GameObject go = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
                PriceEntry pe = go.GetComponent<PriceEntry>();
                go.gameObject.transform.SetParent(PriceList_GO.transform);
                pe.Amount = ironPrice;
                pe.CurrentyType = CurrencyManager.CURRENCY_TYPE.IRON;
            }
        }
    }

    public ObscuredInt SilverPrice
    {
        get
        {
            return silverPrice;
        }
        set
        {
            silverPrice = value;
            if (silverPrice > 0)
            {
                GameObject go = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
                PriceEntry pe = go.GetComponent<PriceEntry>();
                go.gameObject.transform.SetParent(PriceList_GO.transform);
                pe.Amount = silverPrice;
                pe.CurrentyType = CurrencyManager.CURRENCY_TYPE.SILVER;
            }
        }
    }

    public ObscuredInt RubyPrice
    {
        get
        {
            return rubyPrice;
        }
        set
        {
            rubyPrice = value;
            if (rubyPrice > 0)
            {
                GameObject go = Instantiate(PrefabManager.instance.PriceEntry_Prefab);
                PriceEntry pe = go.GetComponent<PriceEntry>();
                go.gameObject.transform.SetParent(PriceList_GO.transform);
                pe.Amount = rubyPrice;
                pe.CurrentyType = CurrencyManager.CURRENCY_TYPE.RUBY;
            }
        }
    }

    /// <summary>
    /// True while the list area shows prices, which matches the view ShowPrice builds when
    /// EquipConfig is assigned. SwitchStats flips it after each rebuild.
    /// </summary>
    private bool IsShowingPrice = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Builds the price view by clearing the container and then reassigning every property, so each
    /// setter refreshes its own piece of UI. For a config with gold 100, coal 5 and every other
    /// price 0, the container ends up with two rows: gold, then coal.
    /// </summary>
    private void ShowPrice()
    {
        // Clearing first is required because the price setters only add rows. Without it, each
        // call would duplicate the price list.
        PrefabManager.instance.DestroyAllChildren(PriceList_GO.transform);

        ForgeItemName = equipConfig.EquipName;
        GoldPrice = equipConfig.Forge_GoldPrice;
        GemsPrice = equipConfig.Forge_GemsPrice;
        CoalPrice = equipConfig.Forge_CoalPrice;
        IronPrice = equipConfig.Forge_IronPrice;
        SilverPrice = equipConfig.Forge_SilverPrice;
        RubyPrice = equipConfig.Forge_RubyPrice;
        // The icon sprite is looked up by the config's Equip_ID in EquipManager's
        // EquipButtonSprites, the same lookup ForgeSetItem uses for its tile.
        ItemImage.sprite = EquipManager.instance.EquipButtonSprites[EquipConfig.Equip_ID];
        // BodyPart must be set before Rarity. BodyPart replaces the label text and Rarity appends
        // to it, so the reverse order would lose the rarity name.
        BodyPart = equipConfig.Body_part;

        Rarity = equipConfig.Rarity;
    }

    /// <summary>
    /// Builds the stats view in the same container. It adds a Base stats title with a row for each
    /// nonzero base stat, then a Fully upgraded title with a row for each stat whose base or
    /// per-level upgrade is nonzero.
    /// </summary>
    private void ShowStats()
    {
        PrefabManager.instance.DestroyAllChildren(PriceList_GO.transform);

        GameObject go = Instantiate(PrefabManager.instance.StatsEntryTitle_Prefab);
        StatEntryTitle sett = go.GetComponent<StatEntryTitle>();
        sett.TitleText = "Base stats";
        sett.gameObject.transform.SetParent(PriceList_GO.transform);

        if (equipConfig.Health != 0)
        {
            // Rows appear in code order: health, mana, defense, spell power, crit chance, SpellCD
            // and hand size.
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            st.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.Health;
            st.StatType = PrefabManager.STAT_TYPE.HEALTH;
        }

        if (equipConfig.Mana != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.Mana;
            st.StatType = PrefabManager.STAT_TYPE.MANA;
        }

        if (equipConfig.Defense != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.Defense;
            st.StatType = PrefabManager.STAT_TYPE.DEFENSE;
        }

        if (equipConfig.SpellPower != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.SpellPower;
            st.StatType = PrefabManager.STAT_TYPE.SPELL_POWER;
        }

        if (equipConfig.CritChance != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.CritChance;
            st.StatType = PrefabManager.STAT_TYPE.CRIT_CHANCE;
        }

        if (equipConfig.SpellCD != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.SpellCD;
            // SpellCD is displayed with STAT_TYPE.SPEED, both here and in the fully upgraded
            // section.
            st.StatType = PrefabManager.STAT_TYPE.SPEED;
        }

        if (equipConfig.HandSize != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.HandSize;
            st.StatType = PrefabManager.STAT_TYPE.HAND_SIZE;
        }


        go = Instantiate(PrefabManager.instance.StatsEntryTitle_Prefab);
        sett = go.GetComponent<StatEntryTitle>();
        sett.TitleText = "Fully upgraded";
        sett.gameObject.transform.SetParent(PriceList_GO.transform);

        // A stat with a zero base but a nonzero upgrade appears here even though it was skipped
        // under Base stats.
        if (equipConfig.Health != 0 || equipConfig.Health_Upgrade != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            st.gameObject.transform.SetParent(PriceList_GO.transform);
            // The fully upgraded value is the base plus the per-level upgrade times
            // MaxUpgradeLevels. For example, Health 10, Health_Upgrade 2 and MaxUpgradeLevels 5
            // give 10 + 2 * 5 = 20. The other stats use the same formula.
            st.StatAmount = equipConfig.Health + (equipConfig.Health_Upgrade * equipConfig.MaxUpgradeLevels);
            st.StatType = PrefabManager.STAT_TYPE.HEALTH;
        }

        if (equipConfig.Mana != 0 || equipConfig.Mana_Upgrade != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.Mana + (equipConfig.Mana_Upgrade * equipConfig.MaxUpgradeLevels);
            st.StatType = PrefabManager.STAT_TYPE.MANA;
        }

        if (equipConfig.Defense != 0 || equipConfig.Defense_Upgrade != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.Defense + (equipConfig.Defense_Upgrade * equipConfig.MaxUpgradeLevels);
            st.StatType = PrefabManager.STAT_TYPE.DEFENSE;
        }

        if (equipConfig.SpellPower != 0 || equipConfig.SpellPower_Upgrade != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.SpellPower + (equipConfig.SpellPower_Upgrade * equipConfig.MaxUpgradeLevels);
            st.StatType = PrefabManager.STAT_TYPE.SPELL_POWER;
        }

        if (equipConfig.CritChance != 0 || equipConfig.CritChance_Upgrade != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.CritChance + (equipConfig.CritChance_Upgrade * equipConfig.MaxUpgradeLevels);
            st.StatType = PrefabManager.STAT_TYPE.CRIT_CHANCE;
        }

        if (equipConfig.SpellCD != 0 || equipConfig.SpellCD_Upgrade != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.SpellCD + (equipConfig.SpellCD_Upgrade * equipConfig.MaxUpgradeLevels);
            st.StatType = PrefabManager.STAT_TYPE.SPEED;
        }

        if (equipConfig.HandSize != 0 || equipConfig.HandSize_Upgrade != 0)
        {
            go = Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry st = go.GetComponent<StatEntry>();
            go.gameObject.transform.SetParent(PriceList_GO.transform);
            st.StatAmount = equipConfig.HandSize + (equipConfig.HandSize_Upgrade * equipConfig.MaxUpgradeLevels);
            st.StatType = PrefabManager.STAT_TYPE.HAND_SIZE;
        }
    }

    /// <summary>
    /// Takes no arguments and uses the config assigned to this card. On success the card removes
    /// itself; otherwise it only shows a not-enough-resources message and nothing is spent.
    /// </summary>
    public void ForgeButtonClicked()
    {
        // All six balances are checked before any subtraction, so resources are spent only when
        // every currency covers its price. A zero price passes whenever the balance is at least
        // zero.
        if (Lantelin.Currency.Gold.Amount >= equipConfig.Forge_GoldPrice &&
            Lantelin.Currency.Gems.Amount >= equipConfig.Forge_GemsPrice &&
            Lantelin.Currency.Coal.Amount >= equipConfig.Forge_CoalPrice &&
            Lantelin.Currency.Iron.Amount >= equipConfig.Forge_IronPrice &&
            Lantelin.Currency.Silver.Amount >= equipConfig.Forge_SilverPrice &&
            Lantelin.Currency.Ruby.Amount >= equipConfig.Forge_RubyPrice)
        {
            AudioManager.instance.Inventory_ItemEquip_Audio.Play();
            AudioManager.instance.SetHeroic();
            GUIManagerCM.instance.ShowGameMessage(true, ForgeItemName + " added to your inventory!");
            Lantelin.Currency.Gold.SubtractCurrency(equipConfig.Forge_GoldPrice);
            Lantelin.Currency.Coal.SubtractCurrency(equipConfig.Forge_CoalPrice);
            Lantelin.Currency.Iron.SubtractCurrency(equipConfig.Forge_IronPrice);
            Lantelin.Currency.Silver.SubtractCurrency(equipConfig.Forge_SilverPrice);
            Lantelin.Currency.Ruby.SubtractCurrency(equipConfig.Forge_RubyPrice);
            Lantelin.Currency.Gems.SubtractCurrency(equipConfig.Forge_GemsPrice);

            // The new inventory record is a list of four values: the equipment ID cast to int,
            // followed by 0, 0 and 20 as stored here.
            List<ObscuredInt> item = new List<ObscuredInt>();
            item.Add((int)equipConfig.Equip_ID);
            item.Add(0);
            item.Add(0);
            item.Add(20);
            // The record goes into the current hero's equipment list, while the save below picks
            // the per-hero equipment object by HeroType.
            PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetItems_List().Add(item);

            // Only WARRIOR, MAGE and PRIEST have a save branch. For any other HeroType the record
            // is added in memory but no PlayFab save is requested.
            if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Warrior", PlayerManagerCM.instance.PlayerEquip_Warrior.Items_string, false);
            }
            if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Mage", PlayerManagerCM.instance.PlayerEquip_Mage.Items_string, false);
            }
            if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Priest", PlayerManagerCM.instance.PlayerEquip_Priest.Items_string, false);
            }

            EquipManager.instance.CreateEquipment();

            GUIManagerCM.instance.ForgeWindow.SetupForge(false);
            GUIManagerCM.instance.ShowRateMeAfterItemForged();
            // Stores an Important_Armory flag of 1, writes it out at once with PlayerPrefs.Save,
            // and shows the matching GUI object.
            PlayerPrefs.SetInt("Important_Armory", 1);
            PlayerPrefs.Save();
            GUIManagerCM.instance.Important_Armory.SetActive(true);
            // Must stay last, because it destroys this card's GameObject.
            DestroySelf();
        }
        else
        {
            GUIManagerCM.instance.ShowGameMessage(false, "Not enough resources!");
        }
    }

    /// <summary>
    /// Toggles the list area, and the button label names the view the next click will show. From
    /// the initial price view, the first call shows stats and sets the label to Show Price; the
    /// second rebuilds prices and sets it back to Show Stats.
    /// </summary>
    public void SwitchStats()
    {
        if (IsShowingPrice)
        {
            Switch_Text.text = "Show Price";
            ShowStats();
        }
        else
        {
            Switch_Text.text = "Show Stats";
            // ShowPrice rebuilds from equipConfig, so the prices shown come from the config rather
            // than from values set directly on the price properties.
            ShowPrice();
        }
        IsShowingPrice = !IsShowingPrice;
    }

    public void DestroySelf()
    {
        // Hides the forge window's ResourcesPanel_GO as the card closes, whether after a
        // successful forge or from a direct call.
        GUIManagerCM.instance.ForgeWindow.ResourcesPanel_GO.SetActive(false);
        Destroy(gameObject);
    }
}
