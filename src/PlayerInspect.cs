/*
 * Shows another player's profile. ShowInspect switches to a loading view and requests that
 * player's data by PlayFab ID. The UserDataRecieved callback parses the saved spell books and
 * equipment of the three classes and picks the class with the highest total equipment power to
 * show first. ShowHero redraws the panel for DisplayedHero: FillSpells rebuilds the spell slots
 * and FillDoll the character doll and six equipment slots. NextHero cycles between the classes.
 * These steps share the parsed lists, the HeroEquip objects and the current doll held in fields.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerInspect : MonoBehaviour
{
    /// <summary>
    /// Slot views for each body part. FillDoll assigns their EquipConfig and then calls Setup on
    /// each.
    /// </summary>
    public Equip_Piece Equip_Head;
    public Equip_Piece Equip_Body;
    public Equip_Piece Equip_Weapon;
    public Equip_Piece Equip_Boots;
    public Equip_Piece Equip_Amulet;
    public Equip_Piece Equip_Ring;

    public string PlayfabID;

    /// <summary>
    /// Loading_GO shows while the request is pending. Main_GO holds the profile and shows once the
    /// data has been applied.
    /// </summary>
    public GameObject Loading_GO;
    /// <summary>
    /// Shown in place of the hero when the selected class has no saved equipment.
    /// </summary>
    public GameObject None_GO;
    public GameObject Main_GO;
    public Text PlayerName_Text;
    public Text PlayerPower_Text;
    public Text ClassName_Text;

    public GameObject Doll_Place_GO;
    /// <summary>
    /// The current doll instance and its CharacterDoll. DestroyDoll clears Doll_Inspect so that
    /// FillDoll creates a new one.
    /// </summary>
    public GameObject Doll_GO;
    public CharacterDoll Doll_Inspect;

    /// <summary>
    /// Class on display. UserDataRecieved sets it and NextHero changes it.
    /// </summary>
    PrefabManager.HERO_TYPE DisplayedHero;

    /// <summary>
    /// Built from the equipment lists only for classes with saved equipment. ShowHero and FillDoll
    /// read them only in that case.
    /// </summary>
    HeroEquip Warrior_HeroEquip;
    HeroEquip Mage_HeroEquip;
    HeroEquip Priest_HeroEquip;

    /// <summary>
    /// Parsers for the PlayFab strings. Each record's first property is an ID.
    /// </summary>
    PF_ListWithProps SpellBook_Warrior = new PF_ListWithProps();
    PF_ListWithProps SpellBook_Mage = new PF_ListWithProps();
    PF_ListWithProps SpellBook_Priest = new PF_ListWithProps();

    PF_ListWithProps Equip_Warrior = new PF_ListWithProps();
    PF_ListWithProps Equip_Mage = new PF_ListWithProps();
    PF_ListWithProps Equip_Priest = new PF_ListWithProps();

    public GameObject SpellsPanel_GO;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The request is asynchronous, so this only prepares the loading state. The profile is filled
    /// in when UserDataRecieved runs.
    /// </summary>
    public void ShowInspect(string PlayfabID)
    {
        Loading_GO.SetActive(true);
        Main_GO.SetActive(false);
        // Activating the object here allows ShowInspect to be called while the panel is hidden.
        gameObject.SetActive(true);

        PlayfabManagerCM.instance.GetPlayerData(PlayfabID, UserDataRecieved);
    }

    private void UserDataRecieved(PlayFab.ClientModels.GetUserCombinedInfoResult result)
    {
        // get spell list set it and spawn spells
        if (result.Data.ContainsKey("SpellsActive_Warrior"))
        {
            // A missing key is set to the empty string rather than skipped. Every list is then
            // parsed and initialized, so FillSpells never gets null from GetItems_List.
            SpellBook_Warrior.Items_string = result.Data["SpellsActive_Warrior"].Value;
        }
        else
        {
            SpellBook_Warrior.Items_string = string.Empty;
        }

        if (result.Data.ContainsKey("SpellsActive_Mage"))
        {
            SpellBook_Mage.Items_string = result.Data["SpellsActive_Mage"].Value;
        }
        else
        {
            SpellBook_Mage.Items_string = string.Empty;
        }

        if (result.Data.ContainsKey("SpellsActive_Priest"))
        {
            SpellBook_Priest.Items_string = result.Data["SpellsActive_Priest"].Value;
        }
        else
        {
            SpellBook_Priest.Items_string = string.Empty;
        }

        if (result.Data.ContainsKey("PlayerEquip_Warrior"))
        {
            Equip_Warrior.Items_string = result.Data["PlayerEquip_Warrior"].Value;
        }
        else
        {
            Equip_Warrior.Items_string = string.Empty;
        }

        if (result.Data.ContainsKey("PlayerEquip_Mage"))
        {
            Equip_Mage.Items_string = result.Data["PlayerEquip_Mage"].Value;
        }
        else
        {
            Equip_Mage.Items_string = string.Empty;
        }

        if (result.Data.ContainsKey("PlayerEquip_Priest"))
        {
            Equip_Priest.Items_string = result.Data["PlayerEquip_Priest"].Value;
        }
        else
        {
            Equip_Priest.Items_string = string.Empty;
        }

        if(result.AccountInfo.TitleInfo.DisplayName != string.Empty)
        {
            PlayerName_Text.text = result.AccountInfo.TitleInfo.DisplayName;
        }
        else
        {
            PlayerName_Text.text = "NoName";
        }
        
        int totalPower = 0;
        int tempPower = 0;

        // Items_string is rebuilt from the parsed list, so it is empty exactly when the saved
        // equipment had no records, and that class is left out of the comparison. Warrior is the
        // first candidate and only sets DisplayedHero when it has equipment.
        if (Equip_Warrior.Items_string != string.Empty)
        {
            // setup Warrior and get his power
            DisplayedHero = PrefabManager.HERO_TYPE.WARRIOR;
            Warrior_HeroEquip = UtilsManager.instance.SetupHeroEquip(Equip_Warrior);
            totalPower = Warrior_HeroEquip.GetTotalEquipPower();
            Debug.Log("WarriorPower : " + totalPower.ToString());
        }
        
        if (Equip_Mage.Items_string != string.Empty)
        {
            // setup Mage and get his power
            Mage_HeroEquip = UtilsManager.instance.SetupHeroEquip(Equip_Mage);
            tempPower = Mage_HeroEquip.GetTotalEquipPower();

            // The strict comparison keeps the earlier class on a tie. Warrior 50 and mage 50 shows
            // the warrior, while mage 60 switches to the mage.
            if(tempPower > totalPower)
            {
                DisplayedHero = PrefabManager.HERO_TYPE.MAGE;
                totalPower = tempPower;
            }
            Debug.Log("MagePower : " + tempPower.ToString());
        }

        if (Equip_Priest.Items_string != string.Empty)
        {
            // setup Priest and get his power
            Priest_HeroEquip = UtilsManager.instance.SetupHeroEquip(Equip_Priest);
            tempPower = Priest_HeroEquip.GetTotalEquipPower();

            if (tempPower > totalPower)
            {
                DisplayedHero = PrefabManager.HERO_TYPE.PRIEST;
                totalPower = tempPower;
            }
            Debug.Log("PriestPower : " + tempPower.ToString());
        }

        // Rendering happens before the loading view is hidden, so the profile appears already
        // filled.
        ShowHero();
        Loading_GO.SetActive(false);
        Main_GO.SetActive(true);
    }

    void ShowHero()
    {
        int heroPower = 0;
        // The previous doll is removed first so that switching classes never leaves two dolls,
        // even for a class without equipment.
        DestroyDoll();

        // The class label is set even when the class has no equipment, so the view names the empty
        // class while its power stays 0.
        if (DisplayedHero == PrefabManager.HERO_TYPE.WARRIOR)
        {
            ClassName_Text.text = "Warrior";
            if (Equip_Warrior.Items_string != string.Empty)
            {
                None_GO.SetActive(false);
                heroPower = Warrior_HeroEquip.GetTotalEquipPower();
                FillSpells(SpellBook_Warrior);
                FillDoll(PrefabManager.HERO_TYPE.WARRIOR);
            }
            else
            {
                None_GO.SetActive(true);
            } 
        }
        else if(DisplayedHero == PrefabManager.HERO_TYPE.MAGE)
        {
            ClassName_Text.text = "Mage";
            if (Equip_Mage.Items_string != string.Empty)
            {
                None_GO.SetActive(false);
                heroPower = Mage_HeroEquip.GetTotalEquipPower();
                FillSpells(SpellBook_Mage);
                FillDoll(PrefabManager.HERO_TYPE.MAGE);
            }
            else
            {
                None_GO.SetActive(true);
            }
        }
        else if (DisplayedHero == PrefabManager.HERO_TYPE.PRIEST)
        {
            ClassName_Text.text = "Priest";
            if (Equip_Priest.Items_string != string.Empty)
            {
                None_GO.SetActive(false);
                heroPower = Priest_HeroEquip.GetTotalEquipPower();
                FillSpells(SpellBook_Priest);
                FillDoll(PrefabManager.HERO_TYPE.PRIEST);
            }
            else
            {
                None_GO.SetActive(true);
            }
        }
        // Shows 0 for a class without equipment or for a DisplayedHero outside the three classes.
        PlayerPower_Text.text = heroPower.ToString();
    }

    void DestroyDoll()
    {
        if (Doll_GO != null)
        {
            // Resetting Doll_Inspect lets FillDoll's null checks create a new doll. Unity destroys
            // the object itself at the end of the frame.
            Doll_Inspect = null;
            Destroy(Doll_GO);
        }
    }
    void FillDoll(PrefabManager.HERO_TYPE heroType)
    {
        DestroyDoll();

        switch (heroType)
        {
            case PrefabManager.HERO_TYPE.WARRIOR:
                if (Doll_Inspect == null)
                {
                    // The doll is parented to Doll_Place_GO, scaled 80 by 80 and moved to the
                    // parent's origin. SetParent keeps the world transform by default, so the
                    // local values must be set afterwards.
                    Doll_GO = Object.Instantiate(PrefabManager.instance.WarriorCharacter_Prefab) as GameObject;
                    Doll_GO.transform.SetParent(Doll_Place_GO.transform);
                    Doll_GO.transform.localScale = new Vector3(80, 80, 1);
                    Doll_GO.transform.localPosition = new Vector3(0, 0, 0);
                    Doll_Inspect = Doll_GO.GetComponent<CharacterDoll>();
                    // Each slot takes this class's equipment for one body part.
                    Equip_Body.EquipConfig = Warrior_HeroEquip.GetEquip(PrefabManager.BODY_PART.BODY);
                    Equip_Head.EquipConfig = Warrior_HeroEquip.GetEquip(PrefabManager.BODY_PART.HEAD);
                    Equip_Weapon.EquipConfig = Warrior_HeroEquip.GetEquip(PrefabManager.BODY_PART.WEAPON);
                    Equip_Boots.EquipConfig = Warrior_HeroEquip.GetEquip(PrefabManager.BODY_PART.BOOTS);
                    Equip_Amulet.EquipConfig = Warrior_HeroEquip.GetEquip(PrefabManager.BODY_PART.AMULET);
                    Equip_Ring.EquipConfig = Warrior_HeroEquip.GetEquip(PrefabManager.BODY_PART.RING);
                }
                break;

            case PrefabManager.HERO_TYPE.MAGE:
                if (Doll_Inspect == null)
                {
                    Doll_GO = Object.Instantiate(PrefabManager.instance.MageCharacter_Prefab) as GameObject;
                    Doll_GO.transform.SetParent(Doll_Place_GO.transform);
                    Doll_GO.transform.localScale = new Vector3(80, 80, 1);
                    Doll_GO.transform.localPosition = new Vector3(0, 0, 0);
                    Doll_Inspect = Doll_GO.GetComponent<CharacterDoll>();
                    Equip_Body.EquipConfig = Mage_HeroEquip.GetEquip(PrefabManager.BODY_PART.BODY);
                    Equip_Head.EquipConfig = Mage_HeroEquip.GetEquip(PrefabManager.BODY_PART.HEAD);
                    Equip_Weapon.EquipConfig = Mage_HeroEquip.GetEquip(PrefabManager.BODY_PART.WEAPON);
                    Equip_Boots.EquipConfig = Mage_HeroEquip.GetEquip(PrefabManager.BODY_PART.BOOTS);
                    Equip_Amulet.EquipConfig = Mage_HeroEquip.GetEquip(PrefabManager.BODY_PART.AMULET);
                    Equip_Ring.EquipConfig = Mage_HeroEquip.GetEquip(PrefabManager.BODY_PART.RING);
                }
                break;

            case PrefabManager.HERO_TYPE.PRIEST:
                if (Doll_Inspect == null)
                {
                    Doll_GO = Object.Instantiate(PrefabManager.instance.PriestCharacter_Prefab) as GameObject;
                    Doll_GO.transform.SetParent(Doll_Place_GO.transform);
                    Doll_GO.transform.localScale = new Vector3(80, 80, 1);
                    Doll_GO.transform.localPosition = new Vector3(0, 0, 0);
                    Doll_Inspect = Doll_GO.GetComponent<CharacterDoll>();
                    Equip_Body.EquipConfig = Priest_HeroEquip.GetEquip(PrefabManager.BODY_PART.BODY);
                    Equip_Head.EquipConfig = Priest_HeroEquip.GetEquip(PrefabManager.BODY_PART.HEAD);
                    Equip_Weapon.EquipConfig = Priest_HeroEquip.GetEquip(PrefabManager.BODY_PART.WEAPON);
                    Equip_Boots.EquipConfig = Priest_HeroEquip.GetEquip(PrefabManager.BODY_PART.BOOTS);
                    Equip_Amulet.EquipConfig = Priest_HeroEquip.GetEquip(PrefabManager.BODY_PART.AMULET);
                    Equip_Ring.EquipConfig = Priest_HeroEquip.GetEquip(PrefabManager.BODY_PART.RING);
                }
                break;
        }

        // Setup runs for all six slots after their configs are assigned, whichever class was
        // chosen.
        Equip_Body.Setup();
        Equip_Head.Setup();
        Equip_Weapon.Setup();
        Equip_Boots.Setup();
        Equip_Amulet.Setup();
        Equip_Ring.Setup();

        // Only body, head, weapon and boots change the doll's look. Amulet and ring appear only in
        // their slots. This needs Doll_Inspect, which one of the three class branches creates.
        Doll_Inspect.ApplyEquipAppereance((int)Equip_Body.EquipConfig.Equip_ID);
        Doll_Inspect.ApplyEquipAppereance((int)Equip_Head.EquipConfig.Equip_ID);
        Doll_Inspect.ApplyEquipAppereance((int)Equip_Weapon.EquipConfig.Equip_ID);
        Doll_Inspect.ApplyEquipAppereance((int)Equip_Boots.EquipConfig.Equip_ID);
    }

    void FillSpells(PF_ListWithProps spellList)
    {
        // Destory all previous spell slots
        PrefabManager.instance.DestroyAllChildren(SpellsPanel_GO.transform);

        // GetItems_List is not null here because UserDataRecieved assigns every spell book before
        // ShowHero runs.
        Debug.Log("POCET SPELLU: " + spellList.GetItems_List().Count);

        // Fill all 
        for (int index = 0; index < spellList.GetItems_List().Count; index++)
        {
            List<List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>> spellTypes_FromPlayfab = spellList.GetItems_List();

            // The first property of each record is the spell type ID, so record 4:1 gives spell
            // type 4. Other properties are not used here.
            List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> spell = spellTypes_FromPlayfab[index];

            GameObject Spell_GO = Object.Instantiate(PrefabManager.instance.SpellSimplePrefab) as GameObject;

            HeroSpellSimple Spell_FSM = Spell_GO.GetComponent<HeroSpellSimple>();
            Spell_FSM.SpellType = (PrefabManager.SPELL_TYPE)(int)spell[0];
            // Every slot shows as an active spell with quantity 1, whatever the stored values are.
            Spell_FSM.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.ACTIVE_SPELL;
            Spell_FSM.Quantity = 1;
            Spell_GO.gameObject.transform.SetParent(SpellsPanel_GO.transform);// set Parent
            // Local position and scale are reset after parenting because SetParent keeps the world
            // transform.
            Spell_GO.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            Spell_GO.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);          
        }
    }

    /// <summary>
    /// Next goes Warrior, Mage, Priest and back to Warrior; otherwise the order runs in reverse.
    /// Each step redraws through ShowHero, and classes without equipment are still visited and show
    /// None_GO. Any other DisplayedHero leaves the view unchanged.
    /// </summary>
    public void NextHero(bool next)
    {
        switch (DisplayedHero)
        {
            case PrefabManager.HERO_TYPE.WARRIOR:
                if (next)
                {
                    DisplayedHero = PrefabManager.HERO_TYPE.MAGE;
                }
                else
                {
                    DisplayedHero = PrefabManager.HERO_TYPE.PRIEST;
                }
                ShowHero();
                break;
            case PrefabManager.HERO_TYPE.MAGE:
                if (next)
                {
                    DisplayedHero = PrefabManager.HERO_TYPE.PRIEST;
                }
                else
                {
                    DisplayedHero = PrefabManager.HERO_TYPE.WARRIOR;
                }
                ShowHero();
                break;
            case PrefabManager.HERO_TYPE.PRIEST:
                if (next)
                {
                    DisplayedHero = PrefabManager.HERO_TYPE.WARRIOR;
                }
                else
                {
                    DisplayedHero = PrefabManager.HERO_TYPE.MAGE;
                }
                ShowHero();
                break;
            default:
                break;
        }
    }

	/// <summary>
	/// Removes the whole inspect panel. Unity destroys it at the end of the frame.
	/// </summary>
	public void DestroySelf()
	{
		Destroy(gameObject);
	}
}
