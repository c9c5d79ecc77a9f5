/*
 * Shows one price in the GUI: setting Amount writes the number into Price_Text, and setting
 * CurrentyType swaps Currency_Image to that currency's sprite from PrefabManager. The type setter
 * also colors the text red when the amount is more than the player holds of that currency. Only
 * the type setter makes this check, so Amount should be set before CurrentyType.
 */
using static BrivaVia.CurrencyManager;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static BrivaVia.Lantelin;

public class PriceEntry : MonoBehaviour
{
    //GUI price entry script
    CURRENCY_TYPE currentyType;
    /// <summary>
    /// Backing value for Amount. The CurrentyType setter reads it, so its value at that moment
    /// decides whether the text turns red.
    /// </summary>
    int amount;
    public Text Price_Text;
    public Image Currency_Image;

    /// <summary>
    /// Property for management of what currency type is displayed
    /// </summary>
    public CURRENCY_TYPE CurrentyType
    {
        get
        {
            return currentyType;
        }
        set
        {
            currentyType = value;
            // Each case compares amount with the player's balance of the same currency. For
            // example, 150 against 100 Gold turns the text red. When the price is affordable the
            // existing color is kept, and an unlisted type changes neither the sprite nor the
            // color.
            switch (currentyType)
            {
                case CURRENCY_TYPE.GOLD:
                    Currency_Image.sprite = PrefabManager.instance.Currency_Gold_Sprite;
                    if (amount > Currency.Gold.Amount)
                        Price_Text.color = Color.red;
                    break;
                case CURRENCY_TYPE.GEMS:
                    Currency_Image.sprite = PrefabManager.instance.Currency_Gems_Sprite;
                    if (amount > Currency.Gems.Amount)
                        Price_Text.color = Color.red;
                    break;
                case CURRENCY_TYPE.COAL:
                    Currency_Image.sprite = PrefabManager.instance.Currency_Coal_Sprite;
                    if (amount > Currency.Coal.Amount)
                        Price_Text.color = Color.red;
                    break;
                case CURRENCY_TYPE.IRON:
                    Currency_Image.sprite = PrefabManager.instance.Currency_Iron_Sprite;
                    if (amount > Currency.Iron.Amount)
                        Price_Text.color = Color.red;
                    break;
                case CURRENCY_TYPE.SILVER:
                    Currency_Image.sprite = PrefabManager.instance.Currency_Silver_Sprite;
                    if (amount > Currency.Silver.Amount)
                        Price_Text.color = Color.red;
                    break;
                case CURRENCY_TYPE.RUBY:
                    Currency_Image.sprite = PrefabManager.instance.Currency_Ruby_Sprite;
                    if (amount > Currency.Ruby.Amount)
                        Price_Text.color = Color.red;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Price amount
    /// </summary>
    public int Amount
    {
        get
        {
            return amount;
        }
        set
        {
            amount = value;
            // Only the text changes here; the color is not checked again until CurrentyType is
            // next set.
            Price_Text.text = amount.ToString();
        }
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
