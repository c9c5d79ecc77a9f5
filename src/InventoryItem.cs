/*
 * Displays one inventory slot. Setting Item_def turns on the matching icon among the Card, Chest
 * and VC images through SetupIcon. The instance id, annotation, uses left, class and resource
 * amount setters each write their value into a Text, while Item_Id and CardId only store theirs.
 * ButtonClicked hands the item to PlayfabManagerCM: consumables are consumed by instance id and
 * containers are unlocked by item id.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryItem : MonoBehaviour
{

    public Image Card_Common;
    public Image Card_Uncommon;
    public Image Card_Rare;
    public Image Card_Epic;
    public Image Card_Legendary;
    public Image Card_Mythical;
    public Image Chest_Wooden;


    public Image Chest_Bronze;
    public Image Chest_Silver;
    public Image Chest_Gold;
    public Image Chest_Mythril;
    public Image VC_Gold;
    public Image VC_Gems;
    public Image VC_Dust;
    public Image VC_Tickets;
    public Image VC_Meat;

    public GameObject Container_GO;
    public GameObject UsesLeft_GO;


    public Image Item_Image;
    public Text Item_Name_Text;
    public Text Item_UsesLeft_Text;
    public Text Item_InstanceID_Text;
    public Text Item_Anotation_Text;
    public Text Item_Class_Text;
    public Text Item_Resource_Amount_Text;



    public InventoryManager.ITEM_TYPE Item_type;
    /// <summary>
    /// This public backing field can be assigned directly, for example in the Inspector, and that
    /// path skips SetupIcon. Only the Item_def property shows an icon.
    /// </summary>
    public InventoryManager.ITEM_DEFINITON item_def;

    //fields
    private string item_Id;
    private string item_Instance_Id;
    private string item_Anotation;
    private int item_UsesLeft;
    private int item_ResourceAmount;
    private string item_Class;
    private int cardId;


    /// <summary>
    /// SetupIcon only activates an icon and never hides one, so assigning a second definition
    /// leaves the earlier icon active as well.
    /// </summary>
    public InventoryManager.ITEM_DEFINITON Item_def
    {
        get
        {
            return item_def;
        }

        set
        {
            item_def = value;
            SetupIcon();
        }
    }

    /// <summary>
    /// Stored without any display. ButtonClicked passes it to UnlockContainer for container items.
    /// </summary>
    public string Item_Id
    {
        get
        {
            return item_Id;
        }

        set
        {
            item_Id = value;
        }
    }

    /// <summary>
    /// Also the key ButtonClicked passes to ConsumeItem for consumable items.
    /// </summary>
    public string Item_Instance_Id
    {
        get
        {
            return item_Instance_Id;
        }

        set
        {
            item_Instance_Id = value;
            Item_InstanceID_Text.text = item_Instance_Id;
        }
    }

    public string Item_Anotation
    {
        get
        {
            return item_Anotation;
        }

        set
        {
            item_Anotation = value;
            Item_Anotation_Text.text = item_Anotation;
        }
    }

    public int Item_UsesLeft
    {
        get
        {
            return item_UsesLeft;
        }

        set
        {
            item_UsesLeft = value;
            Item_UsesLeft_Text.text = item_UsesLeft.ToString();
        }
    }

    public int Item_ResourceAmount
    {
        get
        {
            return item_ResourceAmount;
        }

        set
        {
            item_ResourceAmount = value;
            // The "#,##0" format adds group separators and keeps at least one digit: 1234567 shows
            // as "1,234,567" in cultures that use commas, and 0 shows as "0".
            Item_Resource_Amount_Text.text = item_ResourceAmount.ToString("#,##0");
            // The label is made visible on every assignment, so it only shows for items whose
            // amount has been set.
            this.Item_Resource_Amount_Text.gameObject.SetActive(true);
        }
    }

    public string Item_Class
    {
        get
        {
            return item_Class;
        }

        set
        {
            item_Class = value;
            Item_Class_Text.text = item_Class;
        }
    }

    /// <summary>
    /// Stored only. Nothing in this class displays or reads it.
    /// </summary>
    public int CardId
    {
        get
        {
            return cardId;
        }

        set
        {
            cardId = value;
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

    /// <summary>
    /// The two checks are independent, and any other item type does nothing on click. Consumables
    /// are identified by instance id and containers by Item_Id.
    /// </summary>
    public void ButtonClicked()
    {
        //its consumable item
        if (this.Item_type == InventoryManager.ITEM_TYPE.CONSUMABLE)
        {
            Debug.Log("Konzumuju!");
            PlayfabManagerCM.instance.ConsumeItem(Item_Instance_Id);
        }

        if (Item_type == InventoryManager.ITEM_TYPE.CONTAINER)
        {
            Debug.Log("Oteviram!!");
            PlayfabManagerCM.instance.UnlockContainer(Item_Id);

        }
    }

    /// <summary>
    /// CARD shares the common card icon and VC_INAPP_GEMS shares the gems icon. Definitions not
    /// listed here activate no icon.
    /// </summary>
    private void SetupIcon()
    {
        switch (Item_def)
        {
            case InventoryManager.ITEM_DEFINITON.CARD_COMMON:
                Card_Common.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CARD_UNCOMMON:
                Card_Uncommon.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CARD_RARE:
                Card_Rare.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CARD_EPIC:
                Card_Epic.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CARD_LEGENDARY:
                Card_Legendary.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CARD_MYTHICAL:
                Card_Mythical.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CHEST_WOODEN:
                Chest_Wooden.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CHEST_BRONZE:
                Chest_Bronze.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CHEST_SILVER:
                Chest_Silver.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CHEST_GOLD:
                Chest_Gold.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CHEST_MYTHRIL:
                Chest_Mythril.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.VC_DUST:
                VC_Dust.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.VC_GEMS:
                VC_Gems.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.VC_GOLD:
                VC_Gold.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.VC_TICKET:
                VC_Tickets.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.VC_MEAT:
                VC_Meat.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.CARD:
                Card_Common.gameObject.SetActive(true);
                break;
            case InventoryManager.ITEM_DEFINITON.VC_INAPP_GEMS:
                VC_Gems.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }


}
