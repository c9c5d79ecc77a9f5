/*
 * Fills one shop tile's icon, title, amount, sale amount and price labels from its ShopItemID each
 * time the tile is enabled, and hands the tile to the shop info panel when it is clicked. Gem
 * packs scale their base counts by MonsterHunt.GetGemsRewardAlternation, and for the sale figure
 * also by PlayerManagerCM.instance.GemsSaleAmount. Gold and chest tiles set a fixed Price that
 * ShopItemInfoPanel checks against the player's Gems. Loyalty cards show either a dollar price or
 * the days left on an active card. ShopItemInfoPanel later reads the labels, Description and Price
 * set here, so OnEnable must have run before ButtonClicked passes the tile on.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Each public UI reference and sprite that the case for this tile's ShopItemID touches is used in
/// OnEnable without a null check, so those references must be assigned on the tile.
/// </summary>
public class ShopItem : MonoBehaviour {

    public Image IconImage;
    public Text Name_Text;
    public Text Price_Text;
    public Text Amount_Text;

    /// <summary>
    /// Holds the gem count for gem packs, the coin count for gold, or the card length in days for
    /// loyalty cards; the chest cases leave it unchanged.
    /// </summary>
    public ObscuredInt Amount;
    /// <summary>
    /// Gem count with the sale multiplier applied; only the gem cases set it, and other cases leave
    /// whatever value it already held.
    /// </summary>
    public ObscuredInt AmountSale;
    /// <summary>
    /// Cost in Gems that ShopItemInfoPanel checks and charges; only the gold and chest cases set
    /// it, and real-money items keep their previous or serialized value because their purchase
    /// never reads it.
    /// </summary>
    public ObscuredInt Price;

    /// <summary>
    /// Currency icon beside the price; switched on for Gem-priced gold and chest tiles and off
    /// wherever Price_Text holds a dollar string.
    /// </summary>
    public GameObject Price_Currency_GO; 

    /// <summary>
    /// Rich-text body that ShopItemInfoPanel copies into its Description_Text; filled in OnEnable
    /// from the matching private string.
    /// </summary>
    public string Description;

    /// <summary>
    /// Shown only by the gem cases, and only while GemsSaleAmount is above 1.
    /// </summary>
    public GameObject Sale_GO;
    public Text SaleAmount_Text;

    /// <summary>
    /// Marks a loyalty card that is currently active; every case other than an active loyalty card
    /// switches it off.
    /// </summary>
    public GameObject LoyaltyCardActiveMarker_GO;
    /// <summary>
    /// Switched on by the three loyalty cases, with LoyaltyCardBonus_Text set to the daily gem
    /// figure (50, 75 or 80).
    /// </summary>
    public GameObject LoyaltyCardBonus_GO;
    public Text LoyaltyCardBonus_Text;


    public _2dxFX_Shiny_Reflect ShinyEfect; 

    /// <summary>
    /// Icons picked per ID in OnEnable and then copied by the info panel from IconImage.sprite.
    /// </summary>
    public Sprite Gems70_Sprite;
    public Sprite Gems360_Sprite;
    public Sprite Gems750_Sprite;
    public Sprite Gems1550_Sprite;
    public Sprite Gems4000_Sprite;
    public Sprite Gems8200_Sprite;

    public Sprite Chest_Silver_Sprite;
    public Sprite Chest_Gold_Sprite;
    public Sprite Chest_Mythril_Sprite;

    public Sprite Gold_1000_Sprite;
    public Sprite Gold_10000_Sprite;
    public Sprite Gold_100000_Sprite;

    public Sprite Loyalty_Month_Sprite;
    public Sprite Loyalty_Season_Sprite;
    public Sprite Loyalty_Annual_Sprite;

    public SHOP_ITEM_ID ShopItemID;

    /// <summary>
    /// Descriptions use Unity rich-text color tags, which the info panel's Text renders. The gem
    /// and day counts written into the loyalty texts are literal, so they must be kept in step with
    /// the bonus labels and Amount values set in OnEnable.
    /// </summary>
    private string Gems_70_Desc = "Grants you a tiny amount of <color=\"lightblue\">Gems</color>!";
    private string Gems_360_Desc = "Grants you a minor amount of <color=\"lightblue\">Gems</color>!";
    private string Gems_750_Desc = "Grants you a handful amount of <color=\"lightblue\">Gems</color>!";
    private string Gems_1550_Desc = "Grants you a high amount of <color=\"lightblue\">Gems</color>!";
    private string Gems_4000_Desc = "Grants you a huge amount of <color=\"lightblue\">Gems</color>!";
    private string Gems_4000_Decoy_Desc = "Grants you a huge amount of <color=\"lightblue\">Gems</color> and  <color=\"#FF9500FF\">Mythril Chest</color> - Instantly opened!";
    private string Gems_8200_Desc = "Grants you an absolutely ridiculous amount of <color=\"lightblue\">Gems</color>!";

    private string ChestSilver_Desc = "Contains mostly <Color=\"#75C94BFF\">Uncommon</color> and <Color=\"#5F5FC9FF\">Rare</color> loot. Very slim chance for <Color=\"#B933DEFF\">Epic</color> loot also.";
    private string ChestGold_Desc = "Contains mostly <Color=\"#5F5FC9FF\">Rare</color> loot. Slim chance for <Color=\"#B933DEFF\">Epic</color> loot also.";
    private string ChestMythril_Desc = "Contains mostly <Color=\"#B933DEFF\">Epic</color> loot. Slim chance for <Color=\"#FF9500FF\">Legendary</color> loot also.";

    private string Gold_1000_Desc = "Contains few <Color=\"yellow\">Gold</color> coins.";
    private string Gold_10000_Desc = "Contains a lot of <Color=\"yellow\">Gold</color> coins.";
    private string Gold_100000_Desc = "Contains hoard of <Color=\"yellow\">Gold</color> coins.";

    private string Loyalty_Month_Desc = "You will get <color=\"lightblue\">50 Gems</color> every 24 hours for next <color=\"orange\">30 days</color>!";
    private string Loyalty_Season_Desc = "You will get <color=\"lightblue\">75 Gems</color> every 24 hours for next <color=\"orange\">90 days</color>!";
    private string Loyalty_Annual_Desc = "You will get <color=\"lightblue\">80 Gems</color> every 24 hours for next <color=\"orange\">365 days</color>!";

    /// <summary>
    /// Titles go to Name_Text, and the info panel copies them from there into ItemName_Text.
    /// </summary>
    private string Gems_70_Title = "Just few Gems";
    private string Gems_360_Title = "Fistful of Gems";
    private string Gems_750_Title = "Pouch of Gems";
    private string Gems_1550_Title = "Bucket of Gems";
    private string Gems_4000_Title = "Barrel of Gems";
    private string Gems_4000_Decoy_Title = "Barrel of Gems with Bonus";
    private string Gems_8200_Title = "Wagon of Gems";

    private string ChestSilver_Title = "Silver Chest";
    private string ChestGold_Title = "Golden Chest";
    private string ChestMythril_Title = "Mythril Chest";

    private string Gold_1000_Title = "Few Gold Coins";
    private string Gold_10000_Title = "Pile of Gold";
    private string Gold_100000_Title = "Stash of Gold";

    private string Loyalty_Month_Title = "Monthly Card";
    private string Loyalty_Season_Title = "Season Card";
    private string Loyalty_Annual_Title = "Annual Card";

    /// <summary>
    /// Unity serializes enum fields as their integer values, so the ShopItemID stored on existing
    /// tiles depends on this order. Append new IDs after GEMS_DECOY_4000 rather than inserting
    /// them.
    /// </summary>
    public enum SHOP_ITEM_ID
    {
        GEMS_70,
        GEMS_360,
        GEMS_750,
        GEMS_1550,
        GEMS_4000,
        GEMS_8200,
        CHEST_SILVER,
        CHEST_GOLDEN,
        CHEST_MYTHRIL,
        GOLD_1000,
        GOLD_10000,
        GOLD_100000,
        LOYALTY_MONTH,
        LOYALTY_SEASON,
        LOYALTY_ANNUAL,

        /// <summary>
        /// Shares the icon, gem math and price label with GEMS_4000, but has its own title and
        /// description and uses Inaps index 12 in ShopItemInfoPanel.
        /// </summary>
        GEMS_DECOY_4000

    }

	void Start () {
	}

	void Update () {
	}


    /// <summary>
    /// The info panel copies this tile's current labels, so it shows whatever the last OnEnable
    /// wrote.
    /// </summary>
    public void ButtonClicked() 
    {
        GUIManagerCM.instance.ShopInfoPanel.ShowItemInfo(this);
    }

    /// <summary>
    /// Runs every time the tile becomes active, so the sale multiplier, the reward alternation and
    /// the loyalty state are read again on each showing. Each enum value has its own case.
    /// </summary>
    public void OnEnable() 
    {
        switch (ShopItemID) 
        {
            case SHOP_ITEM_ID.GEMS_70: 
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gems70_Sprite;    
                // Smaller packs shrink their icon: 0.6 here and for GEMS_360, 0.8 for GEMS_750 and
                // 0.85 for GEMS_1550; the cases from GEMS_4000 on leave localScale as it is.
                IconImage.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                Name_Text.text = Gems_70_Title;
                Description = Gems_70_Desc;  
                // Mathf.RoundToInt rounds the scaled count to the nearest whole gem; with an
                // alternation of 1.2 the pack shows 84 instead of 70.
                Amount = Mathf.RoundToInt(70 * MonsterHunt.GetGemsRewardAlternation()); 
                // The sale count applies both factors: with GemsSaleAmount 2 and alternation 1.2,
                // 70 * 2 * 1.2 gives 168. Both labels are always filled, and the info panel picks
                // between them using the same GemsSaleAmount > 1 test that drives Sale_GO.
                AmountSale = Mathf.RoundToInt(70 * PlayerManagerCM.instance.GemsSaleAmount * MonsterHunt.GetGemsRewardAlternation());
                // Prefixes "x" and formats with the shared PrefabManager format string, so all gem
                // and gold counts use the same digit layout.
                Amount_Text.text = "x"+Amount.ToString(PrefabManager.instance.myStringFormat);
                SaleAmount_Text.text = "x" + AmountSale.ToString(PrefabManager.instance.myStringFormat);

                // A multiplier of exactly 1, or anything below it, hides the sale badge.
                Sale_GO.SetActive((PlayerManagerCM.instance.GemsSaleAmount > 1));

                Price_Currency_GO.SetActive(false);
                // Display-only dollar label; the purchase goes through Inaps.BuyGems in
                // ShopItemInfoPanel, which never reads this text.
                Price_Text.text = "$0.99";

                break;
                }
            case SHOP_ITEM_ID.GEMS_360:
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gems360_Sprite;
                IconImage.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                Name_Text.text = Gems_360_Title;
                Description = Gems_360_Desc;  
                // Same pattern with a base of 360; an alternation of 1.5 gives 540.
                Amount = Mathf.RoundToInt(360 * MonsterHunt.GetGemsRewardAlternation()); 
                AmountSale = Mathf.RoundToInt(360 * PlayerManagerCM.instance.GemsSaleAmount * MonsterHunt.GetGemsRewardAlternation());
                Amount_Text.text = "x" + Amount.ToString(PrefabManager.instance.myStringFormat);
                    SaleAmount_Text.text = "x" + AmountSale.ToString(PrefabManager.instance.myStringFormat);
                    Debug.Log("PlayerManagerCM.instance.GemsSaleAmount" + PlayerManagerCM.instance.GemsSaleAmount);
                    Sale_GO.SetActive((PlayerManagerCM.instance.GemsSaleAmount > 1));

                Price_Currency_GO.SetActive(false);
                        Price_Text.text = "$4.99";

                    break;
                }
            case SHOP_ITEM_ID.GEMS_750:
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gems750_Sprite;
                IconImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                Name_Text.text = Gems_750_Title;
                Description = Gems_750_Desc;  
                // A base of 750; with an alternation of 1.1 this gives 825, and a GemsSaleAmount
                // of 2 on top gives 1650.
                Amount = Mathf.RoundToInt(750 * MonsterHunt.GetGemsRewardAlternation()); 
                AmountSale = Mathf.RoundToInt(750 * PlayerManagerCM.instance.GemsSaleAmount * MonsterHunt.GetGemsRewardAlternation());
                Amount_Text.text = "x" + Amount.ToString(PrefabManager.instance.myStringFormat);
                    SaleAmount_Text.text = "x" + AmountSale.ToString(PrefabManager.instance.myStringFormat);

                    Sale_GO.SetActive((PlayerManagerCM.instance.GemsSaleAmount > 1));

                Price_Currency_GO.SetActive(false);
                        Price_Text.text = "$9.99";

                    break;
                }

            case SHOP_ITEM_ID.GEMS_1550:
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gems1550_Sprite;
                IconImage.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                Name_Text.text = Gems_1550_Title;
                Description = Gems_1550_Desc;  
                // A base of 1550, scaled and rounded the same way as the smaller packs.
                Amount = Mathf.RoundToInt(1550 * MonsterHunt.GetGemsRewardAlternation()); 
                AmountSale = Mathf.RoundToInt(1550 * PlayerManagerCM.instance.GemsSaleAmount * MonsterHunt.GetGemsRewardAlternation());
                Amount_Text.text = "x" + Amount.ToString(PrefabManager.instance.myStringFormat);
                    SaleAmount_Text.text = "x" + AmountSale.ToString(PrefabManager.instance.myStringFormat);

                    Sale_GO.SetActive((PlayerManagerCM.instance.GemsSaleAmount > 1));

                Price_Currency_GO.SetActive(false);
                        Price_Text.text = "$19.99";

                    break;
                }

            case SHOP_ITEM_ID.GEMS_4000:
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gems4000_Sprite;
                Name_Text.text = Gems_4000_Title;
                Description = Gems_4000_Desc;  
                // A base of 4000; an alternation of 1.5 gives 6000, and a GemsSaleAmount of 2 on
                // top gives 12000.
                Amount = Mathf.RoundToInt(4000 * MonsterHunt.GetGemsRewardAlternation()); 
                AmountSale = Mathf.RoundToInt(4000 * PlayerManagerCM.instance.GemsSaleAmount * MonsterHunt.GetGemsRewardAlternation());
                Amount_Text.text = "x" + Amount.ToString(PrefabManager.instance.myStringFormat);
                    SaleAmount_Text.text = "x" + AmountSale.ToString(PrefabManager.instance.myStringFormat);

                    Sale_GO.SetActive((PlayerManagerCM.instance.GemsSaleAmount > 1));

                    Price_Currency_GO.SetActive(false);
                    Price_Text.text = "$49.99";

                    break;
                }
            case SHOP_ITEM_ID.GEMS_DECOY_4000:
                {
                    LoyaltyCardActiveMarker_GO.SetActive(false);
                    IconImage.sprite = Gems4000_Sprite;
                    Name_Text.text = Gems_4000_Decoy_Title;
                    Description = Gems_4000_Decoy_Desc;
                    // The gem math and the $49.99 label here match GEMS_4000; only the title and
                    // description differ.
                    Amount = Mathf.RoundToInt(4000 * MonsterHunt.GetGemsRewardAlternation());
                    AmountSale = Mathf.RoundToInt(4000 * PlayerManagerCM.instance.GemsSaleAmount * MonsterHunt.GetGemsRewardAlternation());
                    Amount_Text.text = "x" + Amount.ToString(PrefabManager.instance.myStringFormat);
                    SaleAmount_Text.text = "x" + AmountSale.ToString(PrefabManager.instance.myStringFormat);

                    Sale_GO.SetActive((PlayerManagerCM.instance.GemsSaleAmount > 1));

                    Price_Currency_GO.SetActive(false);
                    Price_Text.text = "$49.99";

                    break;
                }
            case SHOP_ITEM_ID.GEMS_8200:
            {
LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gems8200_Sprite;
                Name_Text.text = Gems_8200_Title;
                Description = Gems_8200_Desc;  
                // The largest pack, with a base of 8200; an alternation of 1.1 gives 9020.
                Amount = Mathf.RoundToInt(8200 * MonsterHunt.GetGemsRewardAlternation()); 
                AmountSale = Mathf.RoundToInt(8200 * PlayerManagerCM.instance.GemsSaleAmount * MonsterHunt.GetGemsRewardAlternation());
                Amount_Text.text = "x" + Amount.ToString(PrefabManager.instance.myStringFormat);
                    SaleAmount_Text.text = "x" + AmountSale.ToString(PrefabManager.instance.myStringFormat);

                    Sale_GO.SetActive((PlayerManagerCM.instance.GemsSaleAmount > 1));

                Price_Currency_GO.SetActive(false);
                        Price_Text.text = "$99.99";

                    break;
                }

            // Gold tiles have a fixed coin count and a Gem price, with no alternation scaling and
            // no sale badge.
            case SHOP_ITEM_ID.GOLD_1000: 
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gold_1000_Sprite;
                Name_Text.text = Gold_1000_Title;
                Description = Gold_1000_Desc;  
                // ShopItemInfoPanel.Gold1000Bought adds its own constant 1000 rather than reading
                // this field, so both must change together.
                Amount = 1000; 
                Amount_Text.text = "x"+Amount.ToString(PrefabManager.instance.myStringFormat);
                // Copying the amount into the sale label makes the info panel show the same text
                // whichever label its GemsSaleAmount test picks.
                SaleAmount_Text.text = Amount_Text.text; 

                Sale_GO.SetActive(false);
                Price_Currency_GO.SetActive(true);
                // ShopItemInfoPanel only charges if the player's Gems.Amount is at least 60.
                Price = 60;
                // Unlike the amount labels, this uses no format string, so a price of 4500 shows
                // as "4500".
                Price_Text.text = Price.ToString();

                break;
                }
            case SHOP_ITEM_ID.GOLD_10000: 
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gold_10000_Sprite;
                Name_Text.text = Gold_10000_Title;
                Description = Gold_10000_Desc;  
                Amount = 10000; 
                Amount_Text.text = "x"+Amount.ToString(PrefabManager.instance.myStringFormat);
                SaleAmount_Text.text = Amount_Text.text; 

                Sale_GO.SetActive(false);
                Price_Currency_GO.SetActive(true);
                // Must stay in step with Gold10000Bought, which adds 10000 on success.
                Price = 500;
                Price_Text.text = Price.ToString();

                break;
                }
            case SHOP_ITEM_ID.GOLD_100000: 
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Gold_100000_Sprite;
                Name_Text.text = Gold_100000_Title;
                Description = Gold_100000_Desc;  
                Amount = 100000; 
                Amount_Text.text = "x"+Amount.ToString(PrefabManager.instance.myStringFormat);
                SaleAmount_Text.text = Amount_Text.text;  

                Sale_GO.SetActive(false);
                Price_Currency_GO.SetActive(true);
                // Must stay in step with Gold100000Bought, which adds 100000 on success.
                Price = 4500;
                Price_Text.text = Price.ToString();

                break;
                }

            // Chests have no count: Amount_Text is emptied and its GameObject hidden, while Amount
            // is left untouched.
            case SHOP_ITEM_ID.CHEST_SILVER:
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Chest_Silver_Sprite;
                Name_Text.text = ChestSilver_Title;
                Description = ChestSilver_Desc;  
                Amount_Text.text = string.Empty;
                Amount_Text.gameObject.SetActive(false);
                // The info panel copies this empty text into its own Amount_Text whichever label
                // it picks.
                SaleAmount_Text.text = Amount_Text.text;

                // Chests are charged this Price in Gems, and SilverChestBought grants the
                // contents.
                Price = 80;
                Price_Currency_GO.SetActive(true);
                Price_Text.text = Price.ToString();

                break;
                }
            case SHOP_ITEM_ID.CHEST_GOLDEN:
                {
                LoyaltyCardActiveMarker_GO.SetActive(false);
                IconImage.sprite = Chest_Gold_Sprite;
                Name_Text.text = ChestGold_Title;
                Description = ChestGold_Desc;  
                Amount_Text.text = string.Empty;
                Amount_Text.gameObject.SetActive(false);
                SaleAmount_Text.text = Amount_Text.text;

                // Charged in Gems; on success GoldChestBought grants the contents.
                Price = 200;
                Price_Currency_GO.SetActive(true);
                Price_Text.text = Price.ToString();

                break;
                }
            case SHOP_ITEM_ID.CHEST_MYTHRIL:
                {
                    LoyaltyCardActiveMarker_GO.SetActive(false);
                    IconImage.sprite = Chest_Mythril_Sprite;
                    Name_Text.text = ChestMythril_Title;
                    Description = ChestMythril_Desc;
                    Amount_Text.text = string.Empty;
                    Amount_Text.gameObject.SetActive(false);
                    SaleAmount_Text.text = Amount_Text.text;

                    // Charged in Gems; on success MythrilChestBought grants the contents.
                    Price = 450;
                    Price_Currency_GO.SetActive(true);
                    Price_Text.text = Price.ToString();

                    break;
                }
            // Loyalty tiles show the card length in days and the daily gem bonus. The price label
            // depends on whether LoyaltyCard reports this card as active.
            case SHOP_ITEM_ID.LOYALTY_ANNUAL: 
                {
                    LoyaltyCardBonus_GO.SetActive(true);
                    LoyaltyCardBonus_Text.text = "80";
                    IconImage.sprite = Loyalty_Annual_Sprite;
                    Name_Text.text = Loyalty_Annual_Title;
                    Description = Loyalty_Annual_Desc;  
                    Amount = 365; 
                    // String concatenation uses the default ToString with no shop format, giving
                    // text such as "365 Days".
                    Amount_Text.text = Amount + " Days";
                    SaleAmount_Text.text = Amount_Text.text; 
                    // For an active card the price label holds the remaining days, for example "12
                    // Days Left", and the info panel hides its purchase button while
                    // DaysLeftLoyaltyCard is above 0.
                    if(LoyaltyCard.IsLoyaltyCardActive(ShopItemID))
                    {
                        LoyaltyCardActiveMarker_GO.SetActive(true);
                        Price_Text.text = LoyaltyCard.DaysLeftLoyaltyCard(ShopItemID)+" Days Left";
                    }
                    else
                    {
                        // For an inactive card a dollar price is shown with no currency icon; the
                        // purchase goes through Inaps index 8.
                        LoyaltyCardActiveMarker_GO.SetActive(false);
                        Price_Currency_GO.SetActive(false);
                            Price_Text.text = "$59.99";
                    }

                    break;
                }
            // Same layout as LOYALTY_ANNUAL, with 90 days, a bonus of 75 and Inaps index 7.
            case SHOP_ITEM_ID.LOYALTY_SEASON: 
                {
                    LoyaltyCardBonus_GO.SetActive(true);
                    LoyaltyCardBonus_Text.text = "75";
                    IconImage.sprite = Loyalty_Season_Sprite;
                    Name_Text.text = Loyalty_Season_Title;
                    Description = Loyalty_Season_Desc;  
                    Amount = 90; 
                    Amount_Text.text = Amount + " Days";
                    SaleAmount_Text.text = Amount_Text.text; 
                    if(LoyaltyCard.IsLoyaltyCardActive(ShopItemID))
                    {
                        LoyaltyCardActiveMarker_GO.SetActive(true);
                        Price_Text.text = LoyaltyCard.DaysLeftLoyaltyCard(ShopItemID)+" Days Left";
                    }
                    else
                    {
                        LoyaltyCardActiveMarker_GO.SetActive(false);
                        Price_Currency_GO.SetActive(false);
                            Price_Text.text = "$19.99";
                    }

                    break;
                }
            // Same layout as LOYALTY_ANNUAL, with 30 days, a bonus of 50 and Inaps index 6.
            case SHOP_ITEM_ID.LOYALTY_MONTH:
                {
                    LoyaltyCardBonus_GO.SetActive(true);
                    LoyaltyCardBonus_Text.text = "50";
                    IconImage.sprite = Loyalty_Month_Sprite;
                    Name_Text.text = Loyalty_Month_Title;
                    Description = Loyalty_Month_Desc;  
                    Amount = 30; 
                    Amount_Text.text = Amount + " Days";
                    SaleAmount_Text.text = Amount_Text.text; 
                    if(LoyaltyCard.IsLoyaltyCardActive(ShopItemID))
                    {
                        LoyaltyCardActiveMarker_GO.SetActive(true);
                        Price_Text.text = LoyaltyCard.DaysLeftLoyaltyCard(ShopItemID)+" Days Left";
                    }
                    else
                    {
                        LoyaltyCardActiveMarker_GO.SetActive(false);
                        Price_Currency_GO.SetActive(false);
                            Price_Text.text = "$4.99";
                    }

                    break;
                }
        }

    }
}
