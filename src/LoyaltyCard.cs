/*
 * Shows one loyalty subscription card and lets the player collect its daily gem reward. Setup
 * picks the sprite, reward text and days left. It opens the claim only when the days-left value
 * saved at the last claim is larger than the current one, and it reschedules itself every 24 hours
 * through Refresh. ClaimReward saves the current days-left value through PlayfabManagerCM and into
 * PlayerManagerCM, which closes the claim until the count drops. The static helpers compute days
 * left from the stored expiry and need no instance.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using static BrivaVia.Skorepina;
using static BrivaVia.Skorepina.Currency;
using System;
using UnityEngine;
using UnityEngine.UI;

public class LoyaltyCard : MonoBehaviour
{

    ShopItem.SHOP_ITEM_ID LoyaltyCardType;
    /// <summary>
    /// Whole days left as computed during the last Setup. ClaimReward saves this value as the claim
    /// marker, so it is only correct if Setup ran for the same card type.
    /// </summary>
    ObscuredInt TimeLeft_Days;
    int Reward_Days;
    public Sprite LoyaltyCard_Month_Sprite;
    public Sprite LoyaltyCard_Season_Sprite;
    public Sprite LoyaltyCard_Annual_Sprite;
    public Button ClaimReward_Button;
    public Text TimeLeft_Text;
    public Text Reward_Text;
    public Image Banner_Image;
    public Image Card_Image;
    public Image AlreadyClaimed_Image;
    public GameObject Parent_GO;

    void Start()
    {

    }

	void Update ()
    {		
	}

    /// <summary>
    /// All three cases follow the same pattern, differing only in the gem factor (50, 75 or 80),
    /// the sprite, the banner color and the PlayerManagerCM fields they read.
    /// </summary>
    public void Setup(ShopItem.SHOP_ITEM_ID cardType)
    {
        LoyaltyCardType = cardType;
        switch (cardType)
        {
            case ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH:
                TimeLeft_Days = DaysLeftLoyaltyCard(cardType);
                if (TimeLeft_Days > 0)
                {
                    Reward_Text.text = (50 * MonsterHunt.GetGemsRewardAlternation()).ToString();
                    Parent_GO.SetActive(true);
                    Card_Image.sprite = LoyaltyCard_Month_Sprite;
                    TimeLeft_Text.text = TimeLeft_Days + " Days Left";
                    // Example: claiming with 30 days left stores 30. Later the same day
                    // TimeLeft_Days is still 30, and 30 > 30 is false, so the card shows as
                    // claimed. Once a day passes, 29 makes it claimable again.
                    if (PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Month > TimeLeft_Days)
                    {
                        ClaimReward_Button.interactable = true;
                        Banner_Image.color = Color.green;
                        AlreadyClaimed_Image.gameObject.SetActive(false);
                    }
                    else
                    {
                        SetAsAlreadyClaimed();
                    }
                }
                else
                {
                    // Zero or negative days left hides the whole card, so no claim button is
                    // reachable.
                    Parent_GO.SetActive(false);
                }
                break;
            case ShopItem.SHOP_ITEM_ID.LOYALTY_SEASON:
                TimeLeft_Days = DaysLeftLoyaltyCard(cardType);
                if (TimeLeft_Days > 0)
                {
                    Reward_Text.text = (75 * MonsterHunt.GetGemsRewardAlternation()).ToString();
                    Parent_GO.SetActive(true);
                    Card_Image.sprite = LoyaltyCard_Season_Sprite;
                    TimeLeft_Text.text = TimeLeft_Days + " Days Left";
                    Debug.Log("PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Season: " + PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Season);
                    Debug.Log("TimeLeft_Days: " + TimeLeft_Days);
                    if (PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Season > TimeLeft_Days)
                    {
                        ClaimReward_Button.interactable = true;
                        Banner_Image.color = Color.blue;
                        AlreadyClaimed_Image.gameObject.SetActive(false);
                    }
                    else
                    {
                        SetAsAlreadyClaimed();
                    }
                }
                else
                {
                    Parent_GO.SetActive(false);
                }
                break;
            case ShopItem.SHOP_ITEM_ID.LOYALTY_ANNUAL:
                TimeLeft_Days = DaysLeftLoyaltyCard(cardType);
                if (TimeLeft_Days > 0)
                {
                    Reward_Text.text = (80 * MonsterHunt.GetGemsRewardAlternation()).ToString();
                    Parent_GO.SetActive(true);
                    Card_Image.sprite = LoyaltyCard_Annual_Sprite;
                    TimeLeft_Text.text = TimeLeft_Days + " Days Left";
                    if (PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Annual > TimeLeft_Days)
                    {
                        ClaimReward_Button.interactable = true;
                        Banner_Image.color = Color.red;
                        AlreadyClaimed_Image.gameObject.SetActive(false);
                    }
                    else
                    {
                        SetAsAlreadyClaimed();
                    }
                }
                else
                {
                    Parent_GO.SetActive(false);
                }
                break;
            default:
                break;
        }
        // Setup also runs from Refresh. Cancelling first keeps exactly one 24-hour repeat pending
        // instead of adding another on every call. InvokeRepeating timing is in seconds, so 86400
        // is one day while this object stays active.
        CancelInvoke("Refresh");
        InvokeRepeating("Refresh", 86400, 86400);
    }

    void Refresh()
    {
        // Re-running Setup recomputes days left, which can reopen the claim once the count has
        // dropped.
        Setup(LoyaltyCardType);
    }

    /// <summary>
    /// Uses TimeLeft_Days from the last Setup. A card type with no matching case grants nothing.
    /// </summary>
    public void ClaimReward()
    {
        switch (LoyaltyCardType)
        {
            case ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH:
                SetAsAlreadyClaimed();
                // The days-left value is saved remotely and locally, so both Setup's comparison
                // and DaysLeftLoyaltyCard's positive check see the new marker.
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardLastClaimDay_Month", TimeLeft_Days.ToString(), true);
                PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Month = TimeLeft_Days;
                // The granted amount uses the same factor as the text Setup showed, truncated to
                // an int.
                Gems.AddCurrency((int)(50 * MonsterHunt.GetGemsRewardAlternation()));
                GUIManagerCM.instance.AddEffect((int)(50 * MonsterHunt.GetGemsRewardAlternation()), EncounterReward.REWARD_TYPE.VC_GEMS, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
                GUIManagerCM.instance.ShowRewardsEffect();
                break;
            case ShopItem.SHOP_ITEM_ID.LOYALTY_SEASON:
                SetAsAlreadyClaimed();
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardLastClaimDay_Season", TimeLeft_Days.ToString(), true);
                PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Season = TimeLeft_Days;
                Gems.AddCurrency((int)(75 * MonsterHunt.GetGemsRewardAlternation()));
                GUIManagerCM.instance.AddEffect((int)(75 * MonsterHunt.GetGemsRewardAlternation()), EncounterReward.REWARD_TYPE.VC_GEMS, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
                GUIManagerCM.instance.ShowRewardsEffect();
                break;
            case ShopItem.SHOP_ITEM_ID.LOYALTY_ANNUAL:
                SetAsAlreadyClaimed();
                PlayfabManagerCM.instance.SaveDataToPlayfab("LoyaltyCardLastClaimDay_Annual", TimeLeft_Days.ToString(), true);
                PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Annual = TimeLeft_Days;
                Gems.AddCurrency((int)(80 * MonsterHunt.GetGemsRewardAlternation()));
                GUIManagerCM.instance.AddEffect((int)(80 * MonsterHunt.GetGemsRewardAlternation()), EncounterReward.REWARD_TYPE.VC_GEMS, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
                GUIManagerCM.instance.ShowRewardsEffect();
                break;
            default:
                break;
        }
    }

    void SetAsAlreadyClaimed()
    {
        ClaimReward_Button.interactable = false;
        Banner_Image.color = Color.white;
        AlreadyClaimed_Image.gameObject.SetActive(true);
    }

    /// <summary>
    /// True only with at least one whole day left, because a partial day rounds to 0 in
    /// DaysLeftLoyaltyCard.
    /// </summary>
    public static bool IsLoyaltyCardActive(ShopItem.SHOP_ITEM_ID cardType)
    {
        ObscuredInt time = DaysLeftLoyaltyCard(cardType);

        return time > 0;
    }

    /// <summary>
    /// Returns 0 when the expiry is the -1 sentinel, when the stored last-claim day is zero or
    /// less, or for an unknown type. Otherwise it returns TimeSpan.Days, which drops the partial
    /// day: 2 days 20 hours ahead gives 2, and 10 hours ahead gives 0. A past expiry gives 0 or a
    /// negative count.
    /// </summary>
    public static int DaysLeftLoyaltyCard(ShopItem.SHOP_ITEM_ID cardType)
    {
        switch (cardType)
        {
            case ShopItem.SHOP_ITEM_ID.LOYALTY_MONTH:
                if (PlayerManagerCM.instance.LoyaltyCardExpireDate_Monthly == -1) return 0;
                if (PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Month <= 0) return 0;
                // The stored expiry is read as DateTime.ToBinary output and measured against
                // ServerTime.GetSoftServerTime().
                return DateTime.FromBinary(PlayerManagerCM.instance.LoyaltyCardExpireDate_Monthly).Subtract(ServerTime.GetSoftServerTime()).Days;
            case ShopItem.SHOP_ITEM_ID.LOYALTY_SEASON:
                if (PlayerManagerCM.instance.LoyaltyCardExpireDate_Season == -1) return 0;
                if (PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Season <= 0) return 0;
                return DateTime.FromBinary(PlayerManagerCM.instance.LoyaltyCardExpireDate_Season).Subtract(ServerTime.GetSoftServerTime()).Days;
            case ShopItem.SHOP_ITEM_ID.LOYALTY_ANNUAL:
                if (PlayerManagerCM.instance.LoyaltyCardExpireDate_Annual == -1) return 0;
                if (PlayerManagerCM.instance.LoyaltyCardLastClaimDay_Annual <= 0) return 0;
                return DateTime.FromBinary(PlayerManagerCM.instance.LoyaltyCardExpireDate_Annual).Subtract(ServerTime.GetSoftServerTime()).Days;
            default:
                break;
        }
        return 0;
    }
}
