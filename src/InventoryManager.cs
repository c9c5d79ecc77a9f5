/*
 * Turns the player's PlayFab inventory into inventory slot objects and converts purchased store
 * items and redeemed codes into in-game rewards. RefreshInventory caches each inventory result and
 * asks the PlayFab manager to consume every item whose id contains gems, loyalty or offer.
 * ItemConsumed, given a consumed instance id, looks that instance up in the cache and grants the
 * matching gems, food, loyalty card or special offer. SpawnItemOnPosition builds one slot per
 * item, deriving its type, definition and display name from the item's class and id strings, and
 * records it in ItemList. RewardCode is subscribed in Start to the redeem panel's code reward
 * event.
 */
using System;
using PlayFab;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using PlayFab.ClientModels;
using CodeStage.AntiCheat.ObscuredTypes;
using BrivaVia;

//Pouziti scriptu : je pripnut na GameObject InventoryManager. Zavola funkci LoadInventory, ktera si nahraje vsechny itemy na uzivateli.
//Pote spawnuje tyto itemy do Inventory lokace.

public class InventoryManager : MonoBehaviour
{
    
    /// <summary>
    /// Start subscribes RewardCode to its OnCodeReward event, so this reference must be assigned
    /// before Start runs or the subscription throws.
    /// </summary>
    public BrivaVia.CodeRedeemerPanel RedeemPanel;
    /// <summary>
    /// Must carry an InventoryItem component with Container_GO and Item_Name_Text assigned, because
    /// SpawnItemOnPosition writes to them directly on every spawned copy.
    /// </summary>
    public GameObject InventoryItem;                                //Prefab itemu v inventory
    public RectTransform UI_Content;                                //Ukazuje na hlavni content v inventory (misto kde se spawnou sloty s itemy)
    public RectTransform UI_Marker;                                 //Marker v containeru - ukazuje, kde se maji spawnout itemy
    /// <summary>
    /// Keyed by PlayFab ItemInstanceId; Dictionary.Add throws on a repeated key, so spawning the
    /// same instance twice without clearing this map fails.
    /// </summary>
    public Dictionary<string, InventoryItem> ItemList = new Dictionary<string, InventoryItem>();       //Itemy spawnute v Inventory - potrebuju kompletni seznam jejich instanceID
    public Text EmptyText;                                          //Text, ktery se zobrazi, pokud je inventar prazdny
    /// <summary>
    /// Set only by RefreshInventory and searched by ItemConsumed, so it stays null, and
    /// ItemConsumed throws, until a first inventory result has been passed in.
    /// </summary>
    private GetUserInventoryResult InventoryItems;                  //Itemy playera - ziskano dotazem na playfab API. 
    /// <summary>
    /// Start fills this with a display name for each of the 18 ITEM_DEFINITON values, so the lookup
    /// in SpawnItemOnPosition finds a key for any definition once Start has run.
    /// </summary>
    public Dictionary<ITEM_DEFINITON, string> ItemNames = new Dictionary<ITEM_DEFINITON, string>();
    static private InventoryManager _instance;

    /// <summary>
    /// Lazily finds the scene's InventoryManager on first access and caches it; if none exists the
    /// lookup returns null and is repeated on the next access.
    /// </summary>
    static public InventoryManager instance
    {
        get
        { 
            if(_instance == null)
            {
                _instance = GameObject.FindObjectOfType<InventoryManager>();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Grants a redeemed code's reward: Type 0 to 20 selects the kind, in the order gems, gold,
    /// coal, iron, silver, ruby, five chest tiers, five spell rarities and five item rarities, and
    /// Amount is passed through unchanged. For example Type 7 with Amount 2 passes CHEST_IRON with
    /// 2.
    /// </summary>
    public void RewardCode(int Type, int Amount)
    {
        switch (Type)
        {
            case 0:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Amount);
                break;
            case 1:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GOLD, Amount);
                break;
            case 2:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_COAL, Amount);
                break;
            case 3:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_IRON, Amount);
                break;
            case 4:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_SILVER, Amount);
                break;
            case 5:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_RUBY, Amount);
                break;
            case 6:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, Amount);
                break;
            case 7:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.CHEST_IRON, Amount);
                break;
            case 8:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, Amount);
                break;
            case 9:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.CHEST_GOLD, Amount);
                break;
            case 10:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.CHEST_MYTHRIL, Amount);
                break;
            case 11:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.SPELL_COMMON, Amount);
                break;
            case 12:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.SPELL_UNCOMMON, Amount);
                break;
            case 13:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.SPELL_RARE, Amount);
                break;
            case 14:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.SPELL_EPIC, Amount);
                break;
            case 15:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.SPELL_LEGENDARY, Amount);
                break;
            case 16:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.ITEM_COMMON, Amount);
                break;
            case 17:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.ITEM_UNCOMMON, Amount);
                break;
            case 18:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.ITEM_RARE, Amount);
                break;
            case 19:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.ITEM_EPIC, Amount);
                break;
            case 20:
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.ITEM_LEGENDARY, Amount);
                break;
            // Any other Type grants nothing, but the rewards effect below still plays.
            default:
                break;
        }
        GUIManagerCM.instance.ShowRewardsEffect();
    }

    //Enumerator pro vsechny definovane itemy v Playfabu.
    public enum ITEM_DEFINITON
    {
        CARD_COMMON,                //Karta podle ratiry
        CARD_UNCOMMON,
        CARD_RARE,
        CARD_EPIC,
        CARD_LEGENDARY,
        CARD_MYTHICAL,
        CHEST_WOODEN,               //Schranka podle typu
        CHEST_BRONZE,
        CHEST_SILVER,
        CHEST_GOLD,
        CHEST_MYTHRIL,
        VC_GOLD,                    //VC podle typu
        VC_DUST,
        VC_TICKET,
        VC_GEMS,
        VC_MEAT,
        CARD,                       //KONKRETNI KARTA
        VC_INAPP_GEMS               //Gems za inApp koupi
    };

    /// <summary>
    /// Chosen in SpawnItemOnPosition from the ItemClass prefix; only CONTAINER slots switch on
    /// their container graphic.
    /// </summary>
    public enum ITEM_TYPE
    {
        CONSUMABLE,                 //Pokud je to VC, karta, nebo potion.
        CONTAINER                   //Pokud je to archiv.
    };

    /// <summary>
    /// Runs once per component, so the Add calls below cannot hit a duplicate key. Every
    /// ITEM_DEFINITON value gets a name here, and SpawnItemOnPosition depends on that table being
    /// complete before any item is spawned.
    /// </summary>
    void Start()
    {
        RedeemPanel.OnCodeReward += RewardCode;

        ItemNames.Add(ITEM_DEFINITON.CARD_COMMON, "Common Card");
        ItemNames.Add(ITEM_DEFINITON.CARD_EPIC, "Epic Card");
        ItemNames.Add(ITEM_DEFINITON.CARD_RARE, "Rare Card");
        ItemNames.Add(ITEM_DEFINITON.CARD_LEGENDARY, "Legendary Card");
        ItemNames.Add(ITEM_DEFINITON.CARD_MYTHICAL, "Mythical Card");
        ItemNames.Add(ITEM_DEFINITON.CARD_UNCOMMON, "Uncommon Card");
        ItemNames.Add(ITEM_DEFINITON.CHEST_BRONZE, "Bronze Chest");
        ItemNames.Add(ITEM_DEFINITON.CHEST_GOLD, "Gold Chest");
        ItemNames.Add(ITEM_DEFINITON.CHEST_MYTHRIL, "Mythril Chest");
        ItemNames.Add(ITEM_DEFINITON.CHEST_SILVER, "Silver Chest");
        ItemNames.Add(ITEM_DEFINITON.CHEST_WOODEN, "Wooden Chest");
        ItemNames.Add(ITEM_DEFINITON.VC_DUST, "Sack of Dust");
        ItemNames.Add(ITEM_DEFINITON.VC_GEMS, "Sack of Gems");
        ItemNames.Add(ITEM_DEFINITON.VC_GOLD, "Sack of Gold");
        ItemNames.Add(ITEM_DEFINITON.VC_MEAT, "Sack of Meat");
        ItemNames.Add(ITEM_DEFINITON.VC_TICKET, "Sack of Tickets");
        ItemNames.Add(ITEM_DEFINITON.CARD, "Some Card");
        ItemNames.Add(ITEM_DEFINITON.VC_INAPP_GEMS, "In-App Gems");
    }

    //Tato funkce se zavola, jakmile hrac vstoupi do Inventory v menu.
    //Funkci muzu volat lze, pokud je Skorepina inicializovana, tudiz az po GameLoad.
    public void LoadInventory()
    {
        // Builds nothing itself; it only starts the PlayFab request for the player's gifts.
        PlayfabManagerCM.instance.GetUserGifts();
    }

    /// <summary>
    /// Builds one inventory slot for a PlayFab item under parent. Fields are copied from the item
    /// first, then the type, numeric payload and definition are derived from its class and id
    /// strings, the display name is looked up and the slot is registered in ItemList. RemainingUses
    /// must have a value, since reading Value on an empty nullable throws.
    /// </summary>
    public void SpawnItemOnPosition(GameObject parent, ItemInstance item)
    {

        GameObject ItemGO = Instantiate<GameObject>(InventoryItem);
        ItemGO.transform.SetParent(parent.transform);
        // SetParent keeps the world transform by default, which can leave a local scale other than
        // one under a scaled parent; this resets it.
        ItemGO.transform.localScale = new Vector3(1, 1, 1);

        InventoryItem IM = ItemGO.GetComponent<InventoryItem>();
        IM.Item_Id = item.ItemId.ToString();
        IM.Item_Instance_Id = item.ItemInstanceId;
        IM.Item_UsesLeft = item.RemainingUses.Value;
        IM.Item_Anotation = item.Annotation;
        IM.Item_Class = item.ItemClass;
        // Classes starting with neither prefix keep their existing Item_type.
        if (item.ItemClass.StartsWith("Consumable_")) IM.Item_type = ITEM_TYPE.CONSUMABLE;
        else if (item.ItemClass.StartsWith("Container_"))
        {
            IM.Item_type = ITEM_TYPE.CONTAINER;
            IM.Container_GO.SetActive(true);
        }

        // ItemClass is a semicolon list whose second segment holds a number for two classes:
        // Consumable_VC;500 gives Item_ResourceAmount 500 and Consumable_SpecificCard;42 gives
        // CardId 42. A missing or non-numeric second segment makes the index or Int32.Parse throw.
        var splitted = item.ItemClass.Split(';');

        foreach (var str in splitted)
        {
            if (str == "Consumable_VC")
            {
                IM.Item_ResourceAmount = Int32.Parse(splitted[1]);
            }
            if (str == "Consumable_SpecificCard")
            {
                IM.CardId = Int32.Parse(splitted[1]);
            }
        }

        // Every check runs and the later one wins, so an id matching several substrings ends with
        // the last match; an id containing Wooden and Gems, for instance, ends as VC_GEMS.
        // Matching is case-sensitive, so Uncommon does not hit the Common check. If nothing
        // matches, Item_def keeps its previous value.
        if (item.ItemId.Contains("Common")) IM.Item_def = ITEM_DEFINITON.CARD_COMMON;
        if (item.ItemId.Contains("Uncommon")) IM.Item_def = ITEM_DEFINITON.CARD_UNCOMMON;
        if (item.ItemId.Contains("Rare")) IM.Item_def = ITEM_DEFINITON.CARD_RARE;
        if (item.ItemId.Contains("Epic")) IM.Item_def = ITEM_DEFINITON.CARD_EPIC;
        if (item.ItemId.Contains("Legendary")) IM.Item_def = ITEM_DEFINITON.CARD_LEGENDARY;
        if (item.ItemId.Contains("Mythical")) IM.Item_def = ITEM_DEFINITON.CARD_MYTHICAL;
        if (item.ItemId.Contains("Bronze")) IM.Item_def = ITEM_DEFINITON.CHEST_BRONZE;
        if (item.ItemId.Contains("Silver")) IM.Item_def = ITEM_DEFINITON.CHEST_SILVER;
        if (item.ItemId.Contains("Glid")) IM.Item_def = ITEM_DEFINITON.CHEST_GOLD;
        if (item.ItemId.Contains("Mythril")) IM.Item_def = ITEM_DEFINITON.CHEST_MYTHRIL;
        if (item.ItemId.Contains("Wooden")) IM.Item_def = ITEM_DEFINITON.CHEST_WOODEN;
        if (item.ItemId.Contains("Gems")) IM.Item_def = ITEM_DEFINITON.VC_GEMS;
        // Lowercase gems or loyalty marks an in-app purchase; the same test below consumes such
        // items right after their slot is built.
        if (item.ItemId.Contains("gems") || item.ItemId.Contains("loyalty")) IM.Item_def = ITEM_DEFINITON.VC_INAPP_GEMS;
        if (item.ItemId.Contains("Gold")) IM.Item_def = ITEM_DEFINITON.VC_GOLD;
        if (item.ItemId.Contains("Tickets")) IM.Item_def = ITEM_DEFINITON.VC_TICKET;
        if (item.ItemId.Contains("Dust")) IM.Item_def = ITEM_DEFINITON.VC_DUST;
        if (item.ItemId.Contains("Meat")) IM.Item_def = ITEM_DEFINITON.VC_MEAT;
        if (item.ItemId.Contains("SpecificCard"))
        {
            IM.Item_def = ITEM_DEFINITON.CARD;
            Debug.Log("jo je to specific card: " + IM.Item_def.ToString());
        } 

        IM.Item_Name_Text.text = ItemNames[IM.Item_def];

        //Pridam si zaznam o tomhle itemu. 
        ItemList.Add(item.ItemInstanceId, IM);

        // Purchased gems and loyalty items are consumed as soon as their slot exists, while items
        // with only uppercase Gems stay in the inventory.
        if (item.ItemId.Contains("gems") || item.ItemId.Contains("loyalty"))
            PlayfabManagerCM.instance.ConsumeItem(IM.Item_Instance_Id);
    }
    //Tato funkce je volana vzdy po dokonceni API query. Zkonzumuje zakoupene itemy (gems, loyalty, offer).
    public void RefreshInventory(GetUserInventoryResult items)
    {
        this.InventoryItems = items;

        foreach (var item in items.Inventory)
        {
            if (item.ItemId.Contains("gems") || item.ItemId.Contains("loyalty") || item.ItemId.Contains("offer"))
                PlayfabManagerCM.instance.ConsumeItem(item.ItemInstanceId);
        }

    }

    //Na ContainerUnlock eventu zavolam znova LoadInventory
    public void ContainerUnlocked()
    {
        LoadInventory();
    }

    //Na ItemConsumed eventu si vezmu InstanceID (ve forme Stringu), najdu si danej item v inventory
    //a podle jeho ItemId provedu jeho vlastnosti v tele funkce. 
    public void ItemConsumed(string instanceID, int remainingUses)
    {
        //Zjistim si item od kterýho jsem dostal signál, že je consumed. 
        ItemInstance Item = null;
        foreach(var item in InventoryItems.Inventory)
        {
            if (item.ItemInstanceId.Equals(instanceID))
                Item = item;
        }
        
        Debug.Log("Item zkonzumovan: " + instanceID);

        // Gem packs grant the base amount times the alternation factor times GemsSaleAmount,
        // rounded to the nearest integer, plus a fixed amount of Food: with a factor of 1 and a
        // sale amount of 1.5 the 70 pack gives 105 gems and 30 Food. Unknown ids grant nothing.
        switch (Item.ItemId)
        {
            case "com.brivavia.cm.70gems":
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(70f * MonsterHunt.GetGemsRewardAlternation() * PlayerManagerCM.instance.GemsSaleAmount));
                Skorepina.Currency.Food.AddCurrency(30, null);
                break;
            case "com.brivavia.cm.360gems":
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(360f * MonsterHunt.GetGemsRewardAlternation() * PlayerManagerCM.instance.GemsSaleAmount));
                Skorepina.Currency.Food.AddCurrency(150, null);
                break;
            case "com.brivavia.cm.750gems":
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(750f * MonsterHunt.GetGemsRewardAlternation() * PlayerManagerCM.instance.GemsSaleAmount));
                Skorepina.Currency.Food.AddCurrency(300, null);
                break;
            case "com.brivavia.cm.1550gems":
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(1550f * MonsterHunt.GetGemsRewardAlternation() * PlayerManagerCM.instance.GemsSaleAmount));
                Skorepina.Currency.Food.AddCurrency(600, null);
                break;
            case "com.brivavia.cm.4000gems":
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(4000f * MonsterHunt.GetGemsRewardAlternation() * PlayerManagerCM.instance.GemsSaleAmount));
                Skorepina.Currency.Food.AddCurrency(1500, null);
                break;
            // This pack also queues a mythril chest in the treasure window and then releases
            // postponed rewards, and the closing rewards effect is skipped for this id only.
            case "com.brivavia.cm.4000gems_bonus":
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(4000f * MonsterHunt.GetGemsRewardAlternation() * PlayerManagerCM.instance.GemsSaleAmount));
                GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_MYTHRIL, true);
                PlayerManagerCM.instance.GivePosponedRewards();
                Skorepina.Currency.Food.AddCurrency(1500, null);
                break;
            case "com.brivavia.cm.8200gems":
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(8200f * MonsterHunt.GetGemsRewardAlternation() * PlayerManagerCM.instance.GemsSaleAmount));
                Skorepina.Currency.Food.AddCurrency(3000, null);
                break;

            case "com.brivavia.cm.loyalty_month":
                // The expiry is the soft server time plus 30 days, stored as the DateTime.ToBinary
                // long and saved to PlayFab as its decimal string together with the claim day
                // counter; the card UI and the displayed shop item are refreshed afterwards. The
                // bonus gems use the alternation factor but not GemsSaleAmount.
                PlayerManagerCM.instance.LoyaltyCardExpireDate_Monthly = Skorepina.ServerTime.GetSoftServerTime().AddDays(30d).ToBinary();
                PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Month = 30;
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardExpireDate_Monthly", "" + PlayerManagerCM.instance.LoyaltyCardExpireDate_Monthly, true);
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardLastClaimDay_Month", "" + PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Month, true);
                GUIManagerCM.instance.LoyaltyCard_Month.Setup(ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH);
                AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.VICTORY);
                GUIManagerCM.instance.ShowGameMessage(false, "Monthly Loyalty card activated!");
                GUIManagerCM.instance.ShopInfoPanel.ShopItemDisplayed.OnEnable();
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(50f * MonsterHunt.GetGemsRewardAlternation()));
                Skorepina.Currency.Food.AddCurrency(150, null);
                break;
            case "com.brivavia.cm.loyalty_season":
                // Same steps as the monthly card, with 90 days, a 75 gem bonus and 600 Food.
                PlayerManagerCM.instance.LoyaltyCardExpireDate_Season = Skorepina.ServerTime.GetSoftServerTime().AddDays(90d).ToBinary();
                PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Season = 90;
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardExpireDate_Season", "" + PlayerManagerCM.instance.LoyaltyCardExpireDate_Season, true);
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardLastClaimDay_Season", "" + PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Season, true);
                GUIManagerCM.instance.LoyaltyCard_Season.Setup(ShopItem.SHOP_ITEM_ID.LOYALTY_SEASON);
                AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.VICTORY);
                GUIManagerCM.instance.ShowGameMessage(false, "Season Loyalty card activated!");
                GUIManagerCM.instance.ShopInfoPanel.ShopItemDisplayed.OnEnable();
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(75f * MonsterHunt.GetGemsRewardAlternation()));
                Skorepina.Currency.Food.AddCurrency(600, null);
                break;
            case "com.brivavia.cm.loyalty_annual":
                // Same steps again, with 365 days, an 80 gem bonus and 1800 Food.
                PlayerManagerCM.instance.LoyaltyCardExpireDate_Annual = Skorepina.ServerTime.GetSoftServerTime().AddDays(365d).ToBinary();
                PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Annual = 365;
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardExpireDate_Annual", "" + PlayerManagerCM.instance.LoyaltyCardExpireDate_Annual, true);
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardLastClaimDay_Annual", "" + PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Annual, true);
                GUIManagerCM.instance.LoyaltyCard_Annual.Setup(ShopItem.SHOP_ITEM_ID.LOYALTY_ANNUAL);
                AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.VICTORY);
                GUIManagerCM.instance.ShowGameMessage(false, "Annual Loyalty card activated!");
                GUIManagerCM.instance.ShopInfoPanel.ShopItemDisplayed.OnEnable();
                PlayerManagerCM.instance.GiveReward(EncounterReward.REWARD_TYPE.VC_GEMS, Mathf.RoundToInt(80f * MonsterHunt.GetGemsRewardAlternation()));
                Skorepina.Currency.Food.AddCurrency(1800, null);
                break;

            // The three offers differ only in the Food amount; the offer content itself is handled
            // by SpecialOffersManager.SpecialOfferBought.
            case "com.brivavia.cm.rareoffer":
                SpecialOffersManager.instance.SpecialOfferBought();
                AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.VICTORY);
                Skorepina.Currency.Food.AddCurrency(300, null);
                break;
            case "com.brivavia.cm.epicoffer":
                SpecialOffersManager.instance.SpecialOfferBought();
                AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.VICTORY);
                Skorepina.Currency.Food.AddCurrency(750, null);
                break;
            case "com.brivavia.cm.legendaryoffer":
                SpecialOffersManager.instance.SpecialOfferBought();
                AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.VICTORY);
                Skorepina.Currency.Food.AddCurrency(1500, null);
                break;

            default:
                break;
        }
        // Every consumed id except the bonus pack, unknown ids included, ends with the rewards
        // effect.
        if (Item.ItemId != "com.brivavia.cm.4000gems_bonus")
            GUIManagerCM.instance.ShowRewardsEffect();
    }
}
