/*
 * Builds and refreshes the equipment screen for the current hero. Awake fills a map from the
 * equipment IDs listed there to their button sprites. CreateEquipment then clears and rebuilds one
 * button per owned item under six per-slot lists, replaces the character doll for the hero type,
 * and ends by calling RefreshDoll. RefreshDoll dresses the doll and copies each equipped item into
 * its slot display. EquipTypeSelected, EquipSelectBackButtonClicked and ShowInventoryScreen switch
 * between the slot chooser and a per-slot item list, and SaveEquip writes the current hero's item
 * string under a per-hero key. The sprite map, the EquipPieces list and Doll are shared state, so
 * RefreshDoll and EquipTypeSelected only see the buttons and doll made by the most recent
 * CreateEquipment.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Scene component reached through the static instance property; its UI references are wired as
/// public fields, and the doll and button lists are rebuilt at run time.
/// </summary>
public class EquipManager : MonoBehaviour
{
    /// <summary>
    /// Fixed shard count of 20 per item; being const, it cannot be changed per scene in the
    /// Inspector.
    /// </summary>
    public const int SHARDS_NEEDED_FOR_ITEM = 20;

    /// <summary>
    /// Set by CreateEquipment from the spawned doll prefab and hidden in the Inspector because it
    /// only holds a run-time object; RefreshDoll calls into it, so it must be set first.
    /// </summary>
    [HideInInspector]
    public CharacterDoll Doll;
    /// <summary>
    /// Parent transform for the spawned doll; its local position and scale are the frame for the
    /// doll's offset and scale of 60.
    /// </summary>
    public GameObject DollMarker_GO;
    /// <summary>
    /// Root object of the current doll, destroyed and replaced on each CreateEquipment call.
    /// </summary>
    public GameObject Doll_GO;

    /// <summary>
    /// Cached result of the scene search; stays null until an EquipManager is found.
    /// </summary>
    private static EquipManager _instance;

    /// <summary>
    /// Lazy accessor: the first call searches the scene and caches the result, and later calls
    /// return the cache. If no EquipManager exists yet it returns null and searches again on the
    /// next call.
    /// </summary>
    public static EquipManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<EquipManager>();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Shows PlayerManagerCM's title name, copied on every RefreshDoll.
    /// </summary>
    public Text PlayerName_Text;

    public EquipDescriptionScreen EquipDescription;
    public EquipPlayerStats EquipmentStats;

    /// <summary>
    /// Not read or written in this class.
    /// </summary>
    public Equip_Piece LastSelectedButton;

    /// <summary>
    /// Six slot displays, one per body part, whose config and sprite RefreshDoll overwrites with
    /// the hero's equipped items.
    /// </summary>
    public Equip_Piece Head_Equiped_Piece;
    public Equip_Piece Body_Equiped_Piece;
    public Equip_Piece Weapon_Equiped_Piece;
    public Equip_Piece Boots_Equiped_Piece;
    public Equip_Piece Ring_Equiped_Piece;
    public Equip_Piece Amulet_Equiped_Piece;

    /// <summary>
    /// Slot chooser panel; it and EquipChoice_GO are toggled as a pair so only one is visible at a
    /// time.
    /// </summary>
    public GameObject EquipChoosers_GO;
    public GameObject EquipChoice_GO;
    public GameObject PlayerStats_GO;

    /// <summary>
    /// Content parents for the spawned buttons, one per body part. EquipTypeSelected toggles each
    /// list's grandparent object, not the list itself.
    /// </summary>
    public GameObject EquipButtons_Weapons_list;
    public GameObject EquipButtons_Body_list;
    public GameObject EquipButtons_Head_list;
    public GameObject EquipButtons_Boots_list;
    public GameObject EquipButtons_Ring_list;
    public GameObject EquipButtons_Amulet_list;

    /// <summary>
    /// Lookup from equipment ID to button icon, filled once in Awake. Indexing it with an ID that
    /// Awake did not add throws KeyNotFoundException, so each ID a hero can own or equip needs an
    /// entry here.
    /// </summary>
    public Dictionary<PrefabManager.EQUIP_ID, Sprite> EquipButtonSprites = new Dictionary<PrefabManager.EQUIP_ID, Sprite>();

    /// <summary>
    /// Buttons spawned by the last CreateEquipment call; RefreshDoll and EquipTypeSelected search
    /// it by ID.
    /// </summary>
    List<Equip_Piece> EquipPieces = new List<Equip_Piece>();

    /// <summary>
    /// Copies each sprite from PrefabManager into the map, so PrefabManager.instance must resolve
    /// and its sprites be assigned before this Awake runs. Dictionary.Add throws ArgumentException
    /// on a repeated key, so adding the same ID twice would stop Awake partway and leave later IDs
    /// missing.
    /// </summary>
    void Awake()
    {
        // Warrior items at levels 4 and 5 come first; the order of adds has no effect on lookups.
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_4, PrefabManager.instance.Warrior_Ring_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_4, PrefabManager.instance.Warrior_Amulet_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_4, PrefabManager.instance.Warrior_Body_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_4, PrefabManager.instance.Warrior_Weapon_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_4, PrefabManager.instance.Warrior_Head_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_4, PrefabManager.instance.Warrior_Boots_4_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_5, PrefabManager.instance.Warrior_Ring_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_5, PrefabManager.instance.Warrior_Amulet_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_5, PrefabManager.instance.Warrior_Body_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_5, PrefabManager.instance.Warrior_Weapon_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_5, PrefabManager.instance.Warrior_Head_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_5, PrefabManager.instance.Warrior_Boots_5_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_0, PrefabManager.instance.Warrior_Ring_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_0, PrefabManager.instance.Warrior_Amulet_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_0, PrefabManager.instance.Warrior_Body_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_0, PrefabManager.instance.Warrior_Weapon_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_0, PrefabManager.instance.Warrior_Head_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_0, PrefabManager.instance.Warrior_Boots_0_Sprite);

        // Warrior rings and amulets 1 to 3 and the mage level 1 and 2 pieces follow, grouped by
        // slot rather than by hero.
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_1, PrefabManager.instance.Warrior_Ring_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_2, PrefabManager.instance.Warrior_Ring_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_RING_3, PrefabManager.instance.Warrior_Ring_3_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_1, PrefabManager.instance.Warrior_Amulet_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_2, PrefabManager.instance.Warrior_Amulet_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_AMULET_3, PrefabManager.instance.Warrior_Amulet_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_RING_1, PrefabManager.instance.Mage_Ring_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_RING_2, PrefabManager.instance.Mage_Ring_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_1, PrefabManager.instance.Mage_Amulet_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_2, PrefabManager.instance.Mage_Amulet_2_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_1, PrefabManager.instance.Mage_Body_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_2, PrefabManager.instance.Mage_Body_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_1, PrefabManager.instance.Warrior_Body_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_2, PrefabManager.instance.Warrior_Body_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_ARMOR_3, PrefabManager.instance.Warrior_Body_3_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_1, PrefabManager.instance.Mage_Weapon_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_2, PrefabManager.instance.Mage_Weapon_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_1, PrefabManager.instance.Warrior_Weapon_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_2, PrefabManager.instance.Warrior_Weapon_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_SWORD_3, PrefabManager.instance.Warrior_Weapon_3_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_1, PrefabManager.instance.Mage_Head_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_2, PrefabManager.instance.Mage_Head_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_1, PrefabManager.instance.Warrior_Head_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_2, PrefabManager.instance.Warrior_Head_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_HELMET_3, PrefabManager.instance.Warrior_Head_3_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_1, PrefabManager.instance.Mage_Boots_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_2, PrefabManager.instance.Mage_Boots_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_1, PrefabManager.instance.Warrior_Boots_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_2, PrefabManager.instance.Warrior_Boots_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.WARRIOR_BOOTS_3, PrefabManager.instance.Warrior_Boots_3_Sprite);

        // PRIEST

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_1, PrefabManager.instance.Priest_Boots_1_Sprite);
        // Priest pieces for levels 1 to 5 and 0, six slots each.
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_1, PrefabManager.instance.Priest_Weapon_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_RING_1, PrefabManager.instance.Priest_Ring_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_1, PrefabManager.instance.Priest_Amulet_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_1, PrefabManager.instance.Priest_Head_1_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_1, PrefabManager.instance.Priest_Body_1_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_2, PrefabManager.instance.Priest_Head_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_2, PrefabManager.instance.Priest_Amulet_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_RING_2, PrefabManager.instance.Priest_Ring_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_2, PrefabManager.instance.Priest_Weapon_2_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_2, PrefabManager.instance.Priest_Boots_2_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_2, PrefabManager.instance.Priest_Body_2_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_3, PrefabManager.instance.Priest_Head_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_3, PrefabManager.instance.Priest_Amulet_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_RING_3, PrefabManager.instance.Priest_Ring_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_3, PrefabManager.instance.Priest_Weapon_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_3, PrefabManager.instance.Priest_Boots_3_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_3, PrefabManager.instance.Priest_Body_3_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_4, PrefabManager.instance.Priest_Head_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_4, PrefabManager.instance.Priest_Amulet_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_RING_4, PrefabManager.instance.Priest_Ring_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_4, PrefabManager.instance.Priest_Weapon_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_4, PrefabManager.instance.Priest_Boots_4_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_4, PrefabManager.instance.Priest_Body_4_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_5, PrefabManager.instance.Priest_Head_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_5, PrefabManager.instance.Priest_Amulet_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_RING_5, PrefabManager.instance.Priest_Ring_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_5, PrefabManager.instance.Priest_Weapon_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_5, PrefabManager.instance.Priest_Boots_5_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_5, PrefabManager.instance.Priest_Body_5_Sprite);

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_HELMET_0, PrefabManager.instance.Priest_Head_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_AMULET_0, PrefabManager.instance.Priest_Amulet_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_RING_0, PrefabManager.instance.Priest_Ring_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_STAFF_0, PrefabManager.instance.Priest_Weapon_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_BOOTS_0, PrefabManager.instance.Priest_Boots_0_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.PRIEST_ARMOR_0, PrefabManager.instance.Priest_Body_0_Sprite);

        //MAGE
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_0, PrefabManager.instance.Mage_Head_0_Sprite);
        // Mage pieces for levels 0, 3, 4 and 5; levels 1 and 2 were added above, so each mage ID
        // still appears once.
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_0, PrefabManager.instance.Mage_Amulet_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_RING_0, PrefabManager.instance.Mage_Ring_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_0, PrefabManager.instance.Mage_Weapon_0_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_0, PrefabManager.instance.Mage_Boots_0_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_0, PrefabManager.instance.Mage_Body_0_Sprite); 

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_3, PrefabManager.instance.Mage_Head_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_3, PrefabManager.instance.Mage_Amulet_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_RING_3, PrefabManager.instance.Mage_Ring_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_3, PrefabManager.instance.Mage_Weapon_3_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_3, PrefabManager.instance.Mage_Boots_3_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_3, PrefabManager.instance.Mage_Body_3_Sprite);  

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_4, PrefabManager.instance.Mage_Head_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_4, PrefabManager.instance.Mage_Amulet_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_RING_4, PrefabManager.instance.Mage_Ring_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_4, PrefabManager.instance.Mage_Weapon_4_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_4, PrefabManager.instance.Mage_Boots_4_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_4, PrefabManager.instance.Mage_Body_4_Sprite);  

        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_HELMET_5, PrefabManager.instance.Mage_Head_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_AMULET_5, PrefabManager.instance.Mage_Amulet_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_RING_5, PrefabManager.instance.Mage_Ring_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_STAFF_5, PrefabManager.instance.Mage_Weapon_5_Sprite);
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_BOOTS_5, PrefabManager.instance.Mage_Boots_5_Sprite);  
        EquipButtonSprites.Add(PrefabManager.EQUIP_ID.MAGE_ARMOR_5, PrefabManager.instance.Mage_Body_5_Sprite);          

    }

    void Update()
    {

    }

    /// <summary>
    /// Syncs the doll and the six slot displays with what PlayerManagerCM reports as equipped for
    /// the current HeroType. Only body, weapon, boots and head are applied to the doll's
    /// appearance; ring and amulet appear only in the slot displays.
    /// </summary>
    public void RefreshDoll()
    {
        // Refreshed here, so a title change shows on the next RefreshDoll.
        PlayerName_Text.text = PlayerManagerCM.instance.PlayerTitleName;

        Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Body(PlayerManagerCM.instance.HeroType));
        Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Weapon(PlayerManagerCM.instance.HeroType));
        Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Boots(PlayerManagerCM.instance.HeroType));
        Doll.ApplyEquipAppereance(PlayerManagerCM.instance.getEquiped_Head(PlayerManagerCM.instance.HeroType));

        // For each list button whose ID equals an equipped ID, its config is copied into the
        // matching slot and that slot is set up again. If no button matches, the slot keeps its
        // previous config.
        foreach(Equip_Piece Piece in EquipPieces)
        {
            // Equip_ID is cast to int because the getters return the stored integer ID. For
            // example, if getEquiped_Head returns the integer of MAGE_HELMET_3, only the button
            // built from that ID passes this test.
            if((int)Piece.EquipConfig.Equip_ID == PlayerManagerCM.instance.getEquiped_Head(PlayerManagerCM.instance.HeroType))
            {
                Head_Equiped_Piece.EquipConfig = Piece.EquipConfig;
                Head_Equiped_Piece.Setup();
            }

            if ((int)Piece.EquipConfig.Equip_ID == PlayerManagerCM.instance.getEquiped_Body(PlayerManagerCM.instance.HeroType))
            {
                Body_Equiped_Piece.EquipConfig = Piece.EquipConfig;
                Body_Equiped_Piece.Setup();
            }

            if ((int)Piece.EquipConfig.Equip_ID == PlayerManagerCM.instance.getEquiped_Weapon(PlayerManagerCM.instance.HeroType))
            {
                Weapon_Equiped_Piece.EquipConfig = Piece.EquipConfig;
                Weapon_Equiped_Piece.Setup();
            }

            if ((int)Piece.EquipConfig.Equip_ID == PlayerManagerCM.instance.getEquiped_Boots(PlayerManagerCM.instance.HeroType))
            {
                Boots_Equiped_Piece.EquipConfig = Piece.EquipConfig;
                Boots_Equiped_Piece.Setup();
            }

            if ((int)Piece.EquipConfig.Equip_ID == PlayerManagerCM.instance.getEquiped_Ring(PlayerManagerCM.instance.HeroType))
            {
                Ring_Equiped_Piece.EquipConfig = Piece.EquipConfig;
                Ring_Equiped_Piece.Setup();
            }

            if ((int)Piece.EquipConfig.Equip_ID == PlayerManagerCM.instance.getEquiped_Amulet(PlayerManagerCM.instance.HeroType))
            {
                Amulet_Equiped_Piece.EquipConfig = Piece.EquipConfig;
                Amulet_Equiped_Piece.Setup();
            }
        }

        // Assigned after the loop, so each slot's image follows the equipped ID even when no list
        // button matched it. It throws if that ID was never added in Awake.
        Head_Equiped_Piece.Equip_Image.sprite = EquipButtonSprites[(PrefabManager.EQUIP_ID)PlayerManagerCM.instance.getEquiped_Head(PlayerManagerCM.instance.HeroType)];
        Body_Equiped_Piece.Equip_Image.sprite = EquipButtonSprites[(PrefabManager.EQUIP_ID)PlayerManagerCM.instance.getEquiped_Body(PlayerManagerCM.instance.HeroType)];
        Weapon_Equiped_Piece.Equip_Image.sprite = EquipButtonSprites[(PrefabManager.EQUIP_ID)PlayerManagerCM.instance.getEquiped_Weapon(PlayerManagerCM.instance.HeroType)];
        Boots_Equiped_Piece.Equip_Image.sprite = EquipButtonSprites[(PrefabManager.EQUIP_ID)PlayerManagerCM.instance.getEquiped_Boots(PlayerManagerCM.instance.HeroType)];
        Ring_Equiped_Piece.Equip_Image.sprite = EquipButtonSprites[(PrefabManager.EQUIP_ID)PlayerManagerCM.instance.getEquiped_Ring(PlayerManagerCM.instance.HeroType)];
        Amulet_Equiped_Piece.Equip_Image.sprite = EquipButtonSprites[(PrefabManager.EQUIP_ID)PlayerManagerCM.instance.getEquiped_Amulet(PlayerManagerCM.instance.HeroType)];
        // Stats and the PrefabManager doll are refreshed last so they read the state after all six
        // slots are updated.
        EquipmentStats.RefrestStats();
       PrefabManager.instance.SetupMMDoll();
    }

    /// <summary>
    /// Rebuilds the item buttons and the doll from scratch for the current hero, then calls
    /// RefreshDoll. Calling it again, such as after a hero switch, clears the previous buttons and
    /// doll first, so nothing piles up.
    /// </summary>
    public void CreateEquipment()
    {
        // Uniform x and y scale for the doll under its marker; z stays 1.
        float DollScaleValue = 60;

        // Cleared before the destroys so no stale button is found by RefreshDoll or
        // EquipTypeSelected.
        EquipPieces.Clear();

        PrefabManager.instance.DestroyAllChildren(EquipButtons_Weapons_list.transform);
        PrefabManager.instance.DestroyAllChildren(EquipButtons_Body_list.transform);
        PrefabManager.instance.DestroyAllChildren(EquipButtons_Head_list.transform);
        PrefabManager.instance.DestroyAllChildren(EquipButtons_Boots_list.transform);
        PrefabManager.instance.DestroyAllChildren(EquipButtons_Ring_list.transform);
        PrefabManager.instance.DestroyAllChildren(EquipButtons_Amulet_list.transform);

       // Each item is a list of ObscuredInt values: index 0 is the equipment ID, index 2 the level
       // and index 3 the shard count. Each value is cast to int before the enum cast.
       foreach (List<ObscuredInt> item in PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetItems_List())
        {
            // Spawned without a parent; it is parented by body part further down.
            GameObject GO = Instantiate(PrefabManager.instance.EquipButton_Prefab);
            Equip_Piece EquipPiece = GO.GetComponent<Equip_Piece>();
            EquipPiece.EquipConfig = new Equip_Config((PrefabManager.EQUIP_ID)(int)item[0]);
            // Looked up in the map from Awake; an owned ID with no entry throws here and stops the
            // rebuild.
            EquipPiece.Equip_Image.sprite = EquipButtonSprites[(PrefabManager.EQUIP_ID)(int)item[0]];
            // Marks the button as part of an item list rather than a slot display.
            EquipPiece.ButtonContextType = Equip_Piece.BUTTON_CONTEXT.EQUIP_LIST;
            // Shards and level are set before Setup so Setup sees them.
            EquipPiece.ShardsAmount = item[3];
            EquipPiece.EquipConfig.EquipLevel = item[2];
            EquipPiece.Setup();
            GO.gameObject.transform.localScale = new Vector3(1, 1, 1);
            // Added before parenting, so a piece whose body part matches no case is still tracked
            // but stays at the scene root.
            EquipPieces.Add(EquipPiece);

            // Body_part comes from the Equip_Config built from the ID and picks which of the six
            // lists receives the button.
            switch (EquipPiece.EquipConfig.Body_part)
            {
                case PrefabManager.BODY_PART.WEAPON:
                    GO.gameObject.transform.SetParent(EquipButtons_Weapons_list.gameObject.transform);
                    break;
                case PrefabManager.BODY_PART.HEAD:
                    GO.gameObject.transform.SetParent(EquipButtons_Head_list.gameObject.transform);
                    break;
                case PrefabManager.BODY_PART.BOOTS:
                    GO.gameObject.transform.SetParent(EquipButtons_Boots_list.gameObject.transform);
                    break;
                case PrefabManager.BODY_PART.BODY:
                    GO.gameObject.transform.SetParent(EquipButtons_Body_list.gameObject.transform);
                    break;
                case PrefabManager.BODY_PART.RING:
                    GO.gameObject.transform.SetParent(EquipButtons_Ring_list.gameObject.transform);
                    break;
                case PrefabManager.BODY_PART.AMULET:
                    GO.gameObject.transform.SetParent(EquipButtons_Amulet_list.gameObject.transform);
                    break;
                default:
                    break;
            }
            // SetParent keeps the world transform by default and so changes localScale to make up
            // for the parent's scale. Resetting it to 1 here makes the button take the list's
            // scale; for example, under a parent scaled 0.5 it would otherwise end up with
            // localScale 2.
            GO.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }

        //create doll
        if (Doll_GO != null)
        {
            // Doll is cleared with the old object so each case below builds a new one. Destroy
            // takes effect at the end of the frame, so the old doll can stay visible briefly
            // beside the new one.
            Doll = null;
            Destroy(Doll_GO);
        }

        // Chooses the doll prefab by hero type; for any other value no doll is built.
        switch (PlayerManagerCM.instance.HeroType)
        {
            case PrefabManager.HERO_TYPE.WARRIOR:
                if (Doll == null)
                {
                    // Built under the marker, scaled by 60 and moved 20 units down in the marker's
                    // local space; the other two cases do the same with their own prefab.
                    Doll_GO = Instantiate(PrefabManager.instance.WarriorCharacter_Prefab);
                    Doll_GO.transform.SetParent(DollMarker_GO.transform);
                    Doll_GO.transform.localScale = new Vector3(DollScaleValue, DollScaleValue, 1);
                    Doll_GO.transform.localPosition = new Vector3(0, -20, 0);
                    Doll = Doll_GO.GetComponent<CharacterDoll>();

                }
                break;
            case PrefabManager.HERO_TYPE.MAGE:
                if (Doll == null)
                {
                    Doll_GO = Instantiate(PrefabManager.instance.MageCharacter_Prefab);
                    Doll_GO.transform.SetParent(DollMarker_GO.transform);
                    Doll_GO.transform.localScale = new Vector3(DollScaleValue, DollScaleValue, 1);
                    Doll_GO.transform.localPosition = new Vector3(0, -20, 0);
                    Doll = Doll_GO.GetComponent<CharacterDoll>();
                }
                break;
            case PrefabManager.HERO_TYPE.PRIEST:
                if (Doll == null)
                {
                    Doll_GO = Instantiate(PrefabManager.instance.PriestCharacter_Prefab);
                    Doll_GO.transform.SetParent(DollMarker_GO.transform);
                    Doll_GO.transform.localScale = new Vector3(DollScaleValue, DollScaleValue, 1);
                    Doll_GO.transform.localPosition = new Vector3(0, -20, 0);
                    Doll = Doll_GO.GetComponent<CharacterDoll>();
                }
                break;
            default:
                break;
        }  
        
        // Runs after the new buttons and doll exist, because RefreshDoll searches EquipPieces and
        // calls into Doll.
        RefreshDoll();
    }

    /// <summary>
    /// Switches from the slot chooser to the item list for the clicked slot's body part and clicks
    /// the list button with the same ID. Every list button with that ID gets clicked, so duplicate
    /// IDs would click more than once.
    /// </summary>
    public void EquipTypeSelected(Equip_Piece selectedPiece)
    {
        EquipChoosers_GO.SetActive(false);
        EquipChoice_GO.SetActive(true);

        // Two parents up from each content list is the object shown or hidden; exactly one of the
        // six is active when the body part matches a case, and none otherwise.
        EquipButtons_Head_list.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(selectedPiece.EquipConfig.Body_part == PrefabManager.BODY_PART.HEAD);
        EquipButtons_Body_list.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(selectedPiece.EquipConfig.Body_part == PrefabManager.BODY_PART.BODY);
        EquipButtons_Weapons_list.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(selectedPiece.EquipConfig.Body_part == PrefabManager.BODY_PART.WEAPON);
        EquipButtons_Boots_list.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(selectedPiece.EquipConfig.Body_part == PrefabManager.BODY_PART.BOOTS);
        EquipButtons_Ring_list.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(selectedPiece.EquipConfig.Body_part == PrefabManager.BODY_PART.RING);
        EquipButtons_Amulet_list.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(selectedPiece.EquipConfig.Body_part == PrefabManager.BODY_PART.AMULET);

        foreach (Equip_Piece Buttons in EquipPieces)
        {
            if (Buttons.EquipConfig.Equip_ID == selectedPiece.EquipConfig.Equip_ID)
            {
                Buttons.ButtonClicked();
            }
        }

    }

    /// <summary>
    /// Closes the upgrade window before returning so it does not stay open over the slot chooser.
    /// </summary>
    public void EquipSelectBackButtonClicked()
    {
        EquipDescription.UpgradeWindow.HideUpgradeWindow();
        EquipChoosers_GO.SetActive(true);
        EquipChoice_GO.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the inventory over the main menu. Clicking the body slot first and then going back
    /// leaves the screen on the slot chooser with the body slot as the last action.
    /// </summary>
    public void ShowInventoryScreen()
    {
        Body_Equiped_Piece.ButtonClicked();
        EquipSelectBackButtonClicked();
        GUIManagerCM.instance.InventoryScreen.SetActive(true);
        GUIManagerCM.instance.MainMenu_Screen.SetActive(false);

        //tutorial stuff
        if (PlayerManagerCM.instance.TutorialProgress == 19)
        {
            TutorialManager.instance.Next();
        }
        // The key is set to 0 rather than deleted, so HasKey stays true and this block runs, and
        // saves, on each later opening as well.
        if (PlayerPrefs.HasKey("Important_Armory"))
        {
            PlayerPrefs.SetInt("Important_Armory", 0);
            PlayerPrefs.Save();
            GUIManagerCM.instance.Important_Armory.SetActive(false);
        }
    }

    /// <summary>
    /// Saves only the current hero's item string, under a key named for that hero; any other hero
    /// type saves nothing. The third argument is passed as true for all three heroes.
    /// </summary>
    public void SaveEquip()
    {
        if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
        {
            PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Warrior", PlayerManagerCM.instance.PlayerEquip_Warrior.Items_string, true);
        }
        else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
        {
            PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Mage", PlayerManagerCM.instance.PlayerEquip_Mage.Items_string, true);
        }
        else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
        {
            PlayfabManagerCM.instance.SaveDataToPlayfab("PlayerEquip_Priest", PlayerManagerCM.instance.PlayerEquip_Priest.Items_string, true);
        }
    }

}
