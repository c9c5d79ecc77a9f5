/*
 * Fills a dungeon reward preview panel with a title, a description and three chest images, all
 * chosen by dungeon type. The six Show methods each pass one fixed type to Setup, which does all
 * the work. The panel keeps whatever it last showed until Setup is called again with a type it
 * handles. Chest tiers move up one step per difficulty, matching the chests DungeonWheel puts on
 * its wheel for the same difficulty.
 */
using UnityEngine;
using UnityEngine.UI;

public class DungeonLootPanel : MonoBehaviour {

    /// <summary>
    /// Body text for the panel. The strings written here contain Unity rich-text color tags, so
    /// this Text must render rich text or the markup shows literally.
    /// </summary>
    public Text Description_Text;
    public Text TitleDescription_Text;

    /// <summary>
    /// Three preview slots, always set together in Setup, with the lowest tier in slot 1 and the
    /// highest in slot 3.
    /// </summary>
    public Image Loot_Chest_1;
    public Image Loot_Chest_2;
    public Image Loot_Chest_3;

    /// <summary>
    /// Five chest tiers from lowest to highest. Setup picks three consecutive tiers for each
    /// difficulty.
    /// </summary>
    public Sprite Wooden_Chest;
    public Sprite Iron_Chest;
    public Sprite Silver_Chest;
    public Sprite Golden_Chest;
    public Sprite Mythril_Chest;

    private Sprite ChestSmall;
    private Sprite ChestMedium;
    private Sprite ChestLarge;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Parameterless wrappers over Setup, one for each handled dungeon type, so each type can be
    /// triggered without passing an enum.
    /// </summary>
    public void ShowNormal()
    {
        Setup(EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL);
    }

    public void ShowMedium()
    {
        Setup(EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUM);
    }

    public void ShowHard()
    {
        Setup(EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARD);
    }

    public void ShowNormalBoss1()
    {
        Setup(EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMALbOSS1);
    }

    public void ShowMediumBoss1()
    {
        Setup(EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUMbOSS1);
    }
    public void ShowHardBoss1()
    {
        Setup(EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1);
    }

    /// <summary>
    /// Each handled case overwrites the title, the description and all three chest sprites. Normal
    /// cases use "Possible Rewards" and a shared floors text, while boss cases use "Instant Reward"
    /// and name their chests in the text.
    /// </summary>
    public void Setup(EncounterGenerator.ENCOUNER_TYPE DungeonType)
    {
        switch (DungeonType)
        {
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL:
                TitleDescription_Text.text = "Possible Rewards";
                Description_Text.text = "Dungeons has <color=\"orange\">10 floors</color>. The deeper you get into the dungeon the better chest reward!";
                Loot_Chest_1.sprite = Wooden_Chest;
                Loot_Chest_2.sprite = Iron_Chest;
                Loot_Chest_3.sprite = Silver_Chest;
                break;
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUM:
                TitleDescription_Text.text = "Possible Rewards";
                Description_Text.text = "Dungeons has <color=\"orange\">10 floors</color>. The deeper you get into the dungeon the better chest reward!";
                Loot_Chest_1.sprite = Iron_Chest;
                Loot_Chest_2.sprite = Silver_Chest;
                Loot_Chest_3.sprite = Golden_Chest;
                break;
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARD:
                TitleDescription_Text.text = "Possible Rewards";
                Description_Text.text = "Dungeons has <color=\"orange\">10 floors</color>. The deeper you get into the dungeon the better chest reward!";
                Loot_Chest_1.sprite = Silver_Chest;
                Loot_Chest_2.sprite = Golden_Chest;
                Loot_Chest_3.sprite = Mythril_Chest;
                break;
            // A boss case shows the same three sprites as the non-boss case of the same
            // difficulty. For example, DUNGEONmEDIUMbOSS1 and DUNGEONmEDIUM both show Iron, Silver
            // and Golden.
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMALbOSS1:
                TitleDescription_Text.text = "Instant Reward";
                Description_Text.text = "If you manage to defeat the <color=\"orange\">Boss</color>. You will gain <color=\"red\">instant</color> reward which equals <color=\"orange\">Silver, Iron and Wooded</color> Chests instantly opened! This reward can be collected only once.";
                Loot_Chest_1.sprite = Wooden_Chest;
                Loot_Chest_2.sprite = Iron_Chest;
                Loot_Chest_3.sprite = Silver_Chest;
                break;
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUMbOSS1:
                TitleDescription_Text.text = "Instant Reward";
                Description_Text.text = "If you manage to defeat the <color=\"orange\">Boss</color>. You will gain <color=\"red\">instant</color> reward which equals <color=\"orange\">Golden, Silver and Iron</color> Chests instantly opened! This reward can be collected only once.";
                Loot_Chest_1.sprite = Iron_Chest;
                Loot_Chest_2.sprite = Silver_Chest;
                Loot_Chest_3.sprite = Golden_Chest;
                break;
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1:
                TitleDescription_Text.text = "Instant Reward";
                Description_Text.text = "If you manage to defeat the <color=\"orange\">Boss</color>. You will gain <color=\"red\">instant</color> reward which equals <color=\"orange\">Mythril, Golden and Silver</color> Chests instantly opened! This reward can be collected only once.";
                Loot_Chest_1.sprite = Silver_Chest;
                Loot_Chest_2.sprite = Golden_Chest;
                Loot_Chest_3.sprite = Mythril_Chest;
                break;
            // Any other encounter type leaves the panel exactly as it was before the call.
            default:
                break;
        }


    }



}
