/*
 * Shows a detail popup for the shop tile passed to ShowItemInfo and carries out that tile's
 * purchase when the buy button is pressed. ShowItemInfo copies the tile's labels and stores both
 * the tile and its ID. PurchaseButtonClicked later switches on that stored ID and does one of two
 * things: it sends real-money items to GUIManagerCM.instance.Inaps.BuyGems with a fixed index, or
 * it checks the player's Gems against the tile's Price and calls Gems.SubtractCurrency with one of
 * the Bought callbacks. Each callback hides the save screen and grants gold or chest contents only
 * when the subtraction reports success.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItemInfoPanel : MonoBehaviour {

    public Image Icon_Image;
    public Text ItemName_Text;
    public Text ItemPrice_Text;
    public Text Amount_Text;
    public Text Description_Text;
    public Button Purchase_Button;


    /// <summary>
    /// Set together with ShopItemDisplayed in ShowItemInfo; PurchaseButtonClicked switches on this
    /// value, so the panel must be opened through ShowItemInfo before buying.
    /// </summary>
    private ShopItem.SHOP_ITEM_ID shopItemID;
    public ShopItem ShopItemDisplayed;

    public GameObject DisplayPanel;
	
	void Start () {
	
	}

	void Update () {
	
	}

    
    /// <summary>
    /// Reads the sprite and texts from the tile's own UI elements rather than deriving them from
    /// its ID, so the tile must already have run OnEnable.
    /// </summary>
    public void ShowItemInfo(ShopItem shopItem)
    {
        ShopItemDisplayed = shopItem;
        shopItemID = shopItem.ShopItemID;
        Icon_Image.sprite = shopItem.IconImage.sprite;
        ItemName_Text.text = shopItem.Name_Text.text;
        ItemPrice_Text.text = shopItem.Price_Text.text;
        // Uses the same test as the tile's Sale_GO: a multiplier of 1 or less shows the plain
        // count, and anything above 1 shows the sale count. Gold, chest and loyalty tiles hold
        // identical text in both labels.
        if(PlayerManagerCM.instance.GemsSaleAmount <=1)
        {
            Amount_Text.text = shopItem.Amount_Text.text;
        }
        else
        {
            Amount_Text.text = shopItem.SaleAmount_Text.text;
        }
        Description_Text.text = shopItem.Description;

        // The button is re-shown for every item first, because an earlier loyalty item may have
        // hidden it.
        Purchase_Button.gameObject.SetActive(true);

        if(shopItem.ShopItemID == ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH || 
           shopItem.ShopItemID == ShopItem.SHOP_ITEM_ID.LOYALTY_SEASON || 
           shopItem.ShopItemID == ShopItem.SHOP_ITEM_ID.LOYALTY_ANNUAL) 
        {
            // An active loyalty card, with days left above 0, cannot be bought again, so the
            // button is hidden until DaysLeftLoyaltyCard reaches 0 or less.
            Purchase_Button.gameObject.SetActive(LoyaltyCard.DaysLeftLoyaltyCard(shopItem.ShopItemID) <= 0);
        }

        DisplayPanel.SetActive(true);
    }

    /// <summary>
    /// Acts on the item last passed to ShowItemInfo, using the cached shopItemID and
    /// ShopItemDisplayed.Price.
    /// </summary>
    public void PurchaseButtonClicked() 
    {
        switch(shopItemID)
        {
            case ShopItem.SHOP_ITEM_ID.CHEST_SILVER:
                {
                    // The affordability check runs before charging. Save_Screen goes up before
                    // SubtractCurrency, and SilverChestBought takes it down again whatever the
                    // result.
                    if(BrivaVia.Lantelin.Currency.Gems.Amount >= ShopItemDisplayed.Price)
                    {
                        GUIManagerCM.instance.Save_Screen.SetActive(true);
                        BrivaVia.Lantelin.Currency.Gems.SubtractCurrency(ShopItemDisplayed.Price, SilverChestBought);
                    }
                    else
                    {
                        GUIManagerCM.instance.ShowGameMessage(true, "Not enough Gems!");
                    }
                    break;
                }
            case ShopItem.SHOP_ITEM_ID.CHEST_GOLDEN:
                {
                    if(BrivaVia.Lantelin.Currency.Gems.Amount >= ShopItemDisplayed.Price)
                    {
                        GUIManagerCM.instance.Save_Screen.SetActive(true);
                        BrivaVia.Lantelin.Currency.Gems.SubtractCurrency(ShopItemDisplayed.Price, GoldChestBought);
                    }
                    else
                    {
                        GUIManagerCM.instance.ShowGameMessage(true, "Not enough Gems!");
                    }
                    break;
                }
            case ShopItem.SHOP_ITEM_ID.CHEST_MYTHRIL:
                {
                    if(BrivaVia.Lantelin.Currency.Gems.Amount >= ShopItemDisplayed.Price)
                    {
                        GUIManagerCM.instance.Save_Screen.SetActive(true);
                        BrivaVia.Lantelin.Currency.Gems.SubtractCurrency(ShopItemDisplayed.Price, MythrilChestBought);
                    }
                    else
                    {
                        GUIManagerCM.instance.ShowGameMessage(true, "Not enough Gems!");
                    }
                    break;
                }
            // Real-money items go through Inaps.BuyGems by index: 0 to 5 for the gem packs in
            // order, 12 for GEMS_DECOY_4000, and 6 to 8 for the loyalty cards. These indices equal
            // the SHOP_ITEM_ID values only for the six gem packs.
            case ShopItem.SHOP_ITEM_ID.GEMS_70:
                {
                    GUIManagerCM.instance.Inaps.BuyGems(0);
    
                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GEMS_360:
                {
                    GUIManagerCM.instance.Inaps.BuyGems(1);

                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GEMS_750:
                {
                    GUIManagerCM.instance.Inaps.BuyGems(2);

                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GEMS_1550:
                {
                    GUIManagerCM.instance.Inaps.BuyGems(3);

                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GEMS_4000:
                {
                    GUIManagerCM.instance.Inaps.BuyGems(4);

                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GEMS_DECOY_4000:
                {
                    GUIManagerCM.instance.Inaps.BuyGems(12);

                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GEMS_8200:
                {
                    GUIManagerCM.instance.Inaps.BuyGems(5);
    
                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GOLD_1000:
                {
                    // Gold is bought with Gems at the tile's Price, for example 60 Gems for the
                    // 1000-coin tile.
                    if(BrivaVia.Lantelin.Currency.Gems.Amount >= ShopItemDisplayed.Price)
                    {
                        GUIManagerCM.instance.Save_Screen.SetActive(true);
                        BrivaVia.Lantelin.Currency.Gems.SubtractCurrency(ShopItemDisplayed.Price, Gold1000Bought);
                    }
                    else
                    {
                        GUIManagerCM.instance.ShowGameMessage(true, "Not enough Gems!");
                    }
    
                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GOLD_10000:
                {
                    if(BrivaVia.Lantelin.Currency.Gems.Amount >= ShopItemDisplayed.Price)
                    {
                        GUIManagerCM.instance.Save_Screen.SetActive(true);
                        BrivaVia.Lantelin.Currency.Gems.SubtractCurrency(ShopItemDisplayed.Price, Gold10000Bought);
                    }
                    else
                    {
                        GUIManagerCM.instance.ShowGameMessage(true, "Not enough Gems!");
                    }
                    break;
                }
            case ShopItem.SHOP_ITEM_ID.GOLD_100000:
                {
                    if(BrivaVia.Lantelin.Currency.Gems.Amount >= ShopItemDisplayed.Price)
                    {
                        GUIManagerCM.instance.Save_Screen.SetActive(true);
                        BrivaVia.Lantelin.Currency.Gems.SubtractCurrency(ShopItemDisplayed.Price, Gold100000Bought);
                    }
                    else
                    {
                        GUIManagerCM.instance.ShowGameMessage(true, "Not enough Gems!");
                    }
                    break;
                }
            // Loyalty cards use indices 6, 7 and 8, while their enum values are 12, 13 and 14, so
            // the two numberings must not be mixed.
            case ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH: 
                {
                    GUIManagerCM.instance.Inaps.BuyGems(6);

                    break;
                }
            case ShopItem.SHOP_ITEM_ID.LOYALTY_SEASON: 
                {
                    GUIManagerCM.instance.Inaps.BuyGems(7);

                    break;
                }
            case ShopItem.SHOP_ITEM_ID.LOYALTY_ANNUAL: 
                {
                    GUIManagerCM.instance.Inaps.BuyGems(8);

                    break;
                }
        }

        // The popup closes on every path, including the not-enough-Gems message, right after the
        // purchase request is made.
        DisplayPanel.SetActive(false);
    }

    /// <summary>
    /// Hides the save screen first, whatever the result. On success it adds a fixed 1000 gold,
    /// which must match the tile's Amount, and then queues and plays the reward effect. On a false
    /// result nothing is granted.
    /// </summary>
    public void Gold1000Bought(bool result) 
    {
        GUIManagerCM.instance.Save_Screen.SetActive(false);
        if(result)
        {
            BrivaVia.Lantelin.Currency.Gold.AddCurrency(1000, null);
            GUIManagerCM.instance.AddEffect(1000, EncounterReward.REWARD_TYPE.VC_GOLD, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
            GUIManagerCM.instance.ShowRewardsEffect();
        }
    }
    /// <summary>
    /// Same flow as Gold1000Bought, with 10000 gold.
    /// </summary>
    public void Gold10000Bought(bool result) 
    {
        GUIManagerCM.instance.Save_Screen.SetActive(false);
        if(result)
        {
            BrivaVia.Lantelin.Currency.Gold.AddCurrency(10000, null);
            GUIManagerCM.instance.AddEffect(10000, EncounterReward.REWARD_TYPE.VC_GOLD, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
            GUIManagerCM.instance.ShowRewardsEffect();
        }
    }
    /// <summary>
    /// Same flow as Gold1000Bought, with 100000 gold.
    /// </summary>
    public void Gold100000Bought(bool result) 
    {
        GUIManagerCM.instance.Save_Screen.SetActive(false);
        if(result)
        {
            BrivaVia.Lantelin.Currency.Gold.AddCurrency(100000, null);
            GUIManagerCM.instance.AddEffect(100000, EncounterReward.REWARD_TYPE.VC_GOLD, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
            GUIManagerCM.instance.ShowRewardsEffect();
        }
    }

    /// <summary>
    /// On success it calls GiveTreasureContent with the silver chest type and true, and then calls
    /// GivePosponedRewards; the other chest callbacks keep the same order.
    /// </summary>
    public void SilverChestBought(bool result) 
    {
        GUIManagerCM.instance.Save_Screen.SetActive(false);
        if(result)
        {
            GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_SILVER, true);
            PlayerManagerCM.instance.GivePosponedRewards();
        }
    }
    /// <summary>
    /// Same flow as SilverChestBought, with the gold chest reward type.
    /// </summary>
    public void GoldChestBought(bool result) 
    {
        GUIManagerCM.instance.Save_Screen.SetActive(false);
        if(result)
        {
            GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_GOLD, true);
            PlayerManagerCM.instance.GivePosponedRewards();
        }
    }
    /// <summary>
    /// Same flow as SilverChestBought, with the mythril chest reward type.
    /// </summary>
    public void MythrilChestBought(bool result) 
    {
        GUIManagerCM.instance.Save_Screen.SetActive(false);
        if(result)
        {
            GUIManagerCM.instance.TreasureRewardsWindow.GiveTreasureContent(EncounterReward.REWARD_TYPE.CHEST_MYTHRIL, true);
            PlayerManagerCM.instance.GivePosponedRewards();
        }
    }

    /// <summary>
    /// Deactivates the whole info panel GameObject through GUIManagerCM, not only DisplayPanel, and
    /// brings the main menu screen back.
    /// </summary>
    public void BackButtonClicked() 
    {
        GUIManagerCM.instance.ShopInfoPanel.gameObject.SetActive(false);
        GUIManagerCM.instance.MainMenu_Screen.SetActive(true);
    }
}
