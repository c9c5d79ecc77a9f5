/*
 * Shows one equipment tile in a forge set. Assigning EquipID loads its icon. Assigning State
 * switches between a greyed unknown tile, a clickable found recipe, and a crafted tile with a done
 * banner. A click passes the EquipID to the forge window's SpawnForgeItem.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForgeSetItem : MonoBehaviour
{
    public enum FORGE_SET_ITEM_STATE
    {
        RECIPE_NOT_FOUND_YET,
        RECIPE_FOUND,
        RECIPE_CRAFTED
    }



    public _2dxFX_GrayScale GrayscaleEffet;
    public GameObject UnknownText_GO;
    public GameObject ItemIcon_GO;
    public GameObject DoneBanner_GO;
    public Button Item_Button;
    public Image Equip_Image;
    public Image Back_Image;
    public Image Rarity_Rim_Image;

    /// <summary>
    /// Read by the State setter for the rim color in RECIPE_FOUND only, so it must be assigned
    /// before State.
    /// </summary>
    public PrefabManager.RARITY Rarity;

    private PrefabManager.EQUIP_ID equipID;

    private FORGE_SET_ITEM_STATE state;

    public PrefabManager.EQUIP_ID EquipID
    {
        get
        {
            return equipID;
        }
        set
        {
            // Setting the ID immediately swaps the tile sprite through Setup.
            equipID = value;
            Setup();
        }
    }

    public FORGE_SET_ITEM_STATE State
    {
        get
        {
            return state;
        }
        set
        {
            state = value;
            switch (state)
            {
                case FORGE_SET_ITEM_STATE.RECIPE_NOT_FOUND_YET:
                    GrayscaleEffet.enabled = true;
                    UnknownText_GO.SetActive(true);
                    ItemIcon_GO.SetActive(false);
                    // The button is interactable only in RECIPE_FOUND, so ButtonClicked can be
                    // reached only for a found recipe that has not been crafted yet.
                    Item_Button.interactable = false;
                    DoneBanner_GO.SetActive(false);
                    Rarity_Rim_Image.gameObject.SetActive(true);
                    break;
                case FORGE_SET_ITEM_STATE.RECIPE_FOUND:
                    GrayscaleEffet.enabled = false;
                    UnknownText_GO.SetActive(false);
                    ItemIcon_GO.SetActive(true);
                    Item_Button.interactable = true;
                    DoneBanner_GO.SetActive(false);
                    Rarity_Rim_Image.gameObject.SetActive(true);
                    Rarity_Rim_Image.color = PrefabManager.instance.GetColorByRarity(Rarity, true);
                    break;
                case FORGE_SET_ITEM_STATE.RECIPE_CRAFTED:
                    GrayscaleEffet.enabled = false;
                    UnknownText_GO.SetActive(false);
                    ItemIcon_GO.SetActive(true);
                    Item_Button.interactable = false;
                    DoneBanner_GO.SetActive(true);
                    // A crafted tile hides the rarity rim and shows the done banner instead.
                    Rarity_Rim_Image.gameObject.SetActive(false);
                    break;
                default:
                    break;
            }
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

    public void ButtonClicked()
    {
        GUIManagerCM.instance.ForgeWindow.SpawnForgeItem(EquipID);
    }

    public void Setup()
    {
        // Looks up the sprite by EquipID in EquipManager's EquipButtonSprites, the same table
        // ForgeItem uses for its icon.
        Equip_Image.sprite = EquipManager.instance.EquipButtonSprites[EquipID];
    }
}
