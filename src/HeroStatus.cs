/*
 * Tracks one networked player's lobby and ready-check status. Hero type, name, PlayFab ID and four
 * equipment ids are SyncVars that the server sets through commands, and their hooks redraw the
 * portrait dolls, name labels and class icons. On Start, the local player's copy sends its choices
 * from PlayerManagerCM to the server and reports that it joined. The server counts joined and
 * ready players in CombatManager and sends RPCs that first open the ready check and then start the
 * battle. Each instance adds itself to CombatManager.ListOfAllHeroStatuses and moves its
 * ready-check panel under a shared GUI group, and OnNetworkDestroy removes both again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Runtime.InteropServices;
using UnityEngine.UI;

public class HeroStatus : NetworkBehaviour
{

    /// <summary>
    /// -1 means no hero type is chosen yet, and OnHeroTypeChanged builds no portrait for it. Any
    /// other value is cast to PrefabManager.HERO_TYPE in SetupStatusPortrait.
    /// </summary>
    [SyncVar(hook = "OnHeroTypeChanged")]
    public int heroType_INT = -1;

    /// <summary>
    /// Portrait doll shown under this status object. SetupStatusPortrait creates it, and the
    /// equipment hooks dress it.
    /// </summary>
    private CharacterDoll CharacterDoll;

    /// <summary>
    /// Second, larger copy of the portrait, placed on the ready-check button. The equipment hooks
    /// do nothing until both dolls exist.
    /// </summary>
    private CharacterDoll CharacterDollOnReadyCheck;

    public Image ReadyButtonClassType_Image;

    public Image ClassType_Image;

    public bool ReadyCheckStarted;

    public Button StatusReady_Button;

    public Text ReadyStatus_Text;

    public Text PlayerName_Text;

    public Text PlayerNameReadyCheck_Text;

    bool isLookingForParty;

    public bool IsLookingForParty
    {
        get { return isLookingForParty; }
        // Stores the value, then tells GUIManagerCM about party search. Start sets it to true for
        // the local player only.
        set
        {
            isLookingForParty = value;
            GUIManagerCM.instance.LookingForParty(true);
        }
    }

    [SyncVar(hook = "OnStatusReadyChanged")]
    bool statusReady;
    public bool StatusReady
    {
        get
        {
            return statusReady;
        }
        // The button is enabled only while not ready, so a player who is ready cannot click it
        // again. Re-assigning the current value, as Start does, refreshes the button and text from
        // the synced field.
        set
        {
            statusReady = value;
            StatusReady_Button.interactable = (!statusReady);
            if (statusReady)
            {
                ReadyStatus_Text.text = "Ready!";
            }
            else
            {
                ReadyStatus_Text.text = "Click when Ready";
            }
        }
    }

    [SyncVar(hook = "OnPlayfabIDChanged")]
    public string playfabID;

    void OnPlayfabIDChanged(string id)
    {
        Debug.Log("PlayfabID ID : " + playerName + ": je : " + id);
        playfabID = id; 
    }

    /// <summary>
    /// Hook for the ready SyncVar. It goes through the StatusReady property so the button and label
    /// follow the synced value.
    /// </summary>
    void OnStatusReadyChanged(bool isReady)
    {
        
        StatusReady = isReady;
    }

    [SyncVar(hook = "OnEquipedWeapon")]
    public int equipedWeapon;

    [SyncVar(hook = "OnEquipedBody")]
    public int equipedBody;

    [SyncVar(hook = "OnEquipedHead")]
    public int equipedHead;

    [SyncVar(hook = "OnEquipedBoots")]
    public int equipedBoots;

    /// <summary>
    /// The id is stored even when the dolls are missing, because SetupStatusPortrait replays all
    /// four equipment ids once the dolls are built. The weapon, body, head and boots hooks all
    /// follow this pattern.
    /// </summary>
    void OnEquipedWeapon(int itemID)
    {
        equipedWeapon = itemID;
        if (CharacterDoll != null && CharacterDollOnReadyCheck != null)
        {
            CharacterDoll.ApplyEquipAppereance(itemID);
            CharacterDollOnReadyCheck.ApplyEquipAppereance(itemID);
        }
    }

    void OnEquipedBody(int itemID)
    {
        equipedBody = itemID;
        if (CharacterDoll != null && CharacterDollOnReadyCheck != null)
        {
            CharacterDoll.ApplyEquipAppereance(itemID);
            CharacterDollOnReadyCheck.ApplyEquipAppereance(itemID);
        }
    }

    void OnEquipedHead(int itemID)
    {
        equipedHead = itemID;
        if (CharacterDoll != null && CharacterDollOnReadyCheck != null)
        {
            CharacterDoll.ApplyEquipAppereance(itemID);
            CharacterDollOnReadyCheck.ApplyEquipAppereance(itemID);
        }
    }

    void OnEquipedBoots(int itemID)
    {
        equipedBoots = itemID;
        if (CharacterDoll != null && CharacterDollOnReadyCheck != null)
        {
            CharacterDoll.ApplyEquipAppereance(itemID);
            CharacterDollOnReadyCheck.ApplyEquipAppereance(itemID);
        }
    }

    [SyncVar(hook = "OnPlayerNameChanged")]
    public string playerName;

    /// <summary>
    /// The main name label is required. The ready-check label is optional and updated only when
    /// assigned.
    /// </summary>
    void OnPlayerNameChanged(string pName)
    {
        playerName = pName;
        PlayerName_Text.text = playerName;
        if (PlayerNameReadyCheck_Text != null)
        {
            PlayerNameReadyCheck_Text.text = playerName;
        }
    }

    /// <summary>
    /// Runs the portrait rebuild only for a real hero type. For example, a value of -1 stores the
    /// field and stops there.
    /// </summary>
    void OnHeroTypeChanged(int heroTypeID)
    {
        heroType_INT = heroTypeID;
        if (heroTypeID != -1)
        {
            SetupStatusPortrait();
        }
        
    }

    /// <summary>
    /// The command bodies assign through the Network* setters rather than the fields, so the
    /// SyncVar is marked dirty and sent to clients. On a host, the hook also runs at once.
    /// </summary>
    [Command]
    public void CmdPlayfabID(string id)
    {
        Debug.Log("PlayfabbID: " + id);
        NetworkplayfabID = id;
    }

    [Command]
    public void CmdSetHeroType(int heroType)
    {
        NetworkheroType_INT = heroType;
    }

    [Command]
    public void CmdSetPlayerName(string playName)
    {
        NetworkplayerName = playName;
    }

    [Command]
    public void CmdSetEquipedWeapon(int weaponID)
    {
        NetworkequipedWeapon = weaponID;
    }

    [Command]
    public void CmdSetEquipedBody(int bodyID)
    {
        NetworkequipedBody = bodyID;
    }

    [Command]
    public void CmdSetEquipedHead(int headID)
    {
        NetworkequipedHead = headID;
    }

    [Command]
    public void CmdSetEquipedBoots(int bootsID)
    {
        NetworkequipedBoots = bootsID;
    }

    /// <summary>
    /// Runs on every copy of this object, on the server and on clients, and splits on whether a
    /// multiplayer game is being played. In both branches, only the local player's copy sends its
    /// hero data to the server.
    /// </summary>
    private void Start()
    {
        Debug.Log("Ok, takze vytvoril sem nejaky HeroStatus");
        if (PlayerManagerCM.instance.IsPlayingMultiplayerGame)
        {
            Debug.Log("Tady ma HeroStatus Start: " + playerName);
            // Registers this status so RpcStartReadyCheck can reveal every player's ready panel
            // and OnNetworkDestroy can unregister it.
            CombatManager.instance.ListOfAllHeroStatuses.Add(this);
           // Moves the ready button's parent panel out of this object and into the shared
           // ready-check group. It therefore outlives a plain destroy of this object, and
           // OnNetworkDestroy destroys it separately.
           StatusReady_Button.gameObject.transform.parent.gameObject.transform.SetParent(GUIManagerCM.instance.ReadyCheckPlayerStatuses_Group.transform);
            StatusReady_Button.gameObject.transform.parent.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            // Kept hidden until RpcStartReadyCheck shows it.
            StatusReady_Button.gameObject.transform.parent.gameObject.SetActive(false);
            // Re-applies the synced ready flag to the button and label, which still show their
            // prefab state at this point.
            StatusReady = StatusReady;
            this.transform.SetParent(PrefabManager.instance.PlayerStatuses_GO.transform);
            if (isLocalPlayer)
            {
                PrefabManager.instance.MyHeroStatus = this;
                IsLookingForParty = true;
            }

            if (isServer)
            {
                StatusReady = false;
            }

            // Only the owning player may press their own ready button. Every other copy shows it
            // read-only.
            if (!isLocalPlayer)
            {
                StatusReady_Button.interactable = false;
            }
            else
            {
                Debug.Log("PlayerManagerCM.instance.HeroType:" + PlayerManagerCM.instance.HeroType);
                CmdSetHeroType((int)PlayerManagerCM.instance.HeroType);
                CmdSetPlayerName(PlayerManagerCM.instance.PlayerTitleName);
                // Must follow the hero type and name commands. The join count it raises can open
                // the ready check, which shows these panels.
                CmdPlayerJoined(netId);
                CmdPlayfabID(PlayerManagerCM.instance.PlayfabID);
                CmdSetEquipedWeapon(PlayerManagerCM.instance.getEquiped_Weapon(PlayerManagerCM.instance.HeroType));
                CmdSetEquipedBody(PlayerManagerCM.instance.getEquiped_Body(PlayerManagerCM.instance.HeroType));
                CmdSetEquipedHead(PlayerManagerCM.instance.getEquiped_Head(PlayerManagerCM.instance.HeroType));
                CmdSetEquipedBoots(PlayerManagerCM.instance.getEquiped_Boots(PlayerManagerCM.instance.HeroType));
            }
        }
        else
        {
            Debug.Log("Vytvoreny status je Pro Singleplayer protoze " + PlayerManagerCM.instance.IsPlayingMultiplayerGame);
            // In singleplayer, the local status object is hidden but still registered as
            // MyHeroStatus. It then sends the same data and starts the battle directly with a
            // party size of 1.
            if (isLocalPlayer)
            {
                this.gameObject.SetActive(false);
                PrefabManager.instance.MyHeroStatus = this;

                CmdSetHeroType((int)PlayerManagerCM.instance.HeroType);
                CmdSetPlayerName(PlayerManagerCM.instance.PlayerTitleName);
                CmdPlayfabID(PlayerManagerCM.instance.PlayfabID);
                CmdSetEquipedWeapon(PlayerManagerCM.instance.getEquiped_Weapon(PlayerManagerCM.instance.HeroType));
                CmdSetEquipedBody(PlayerManagerCM.instance.getEquiped_Body(PlayerManagerCM.instance.HeroType));
                CmdSetEquipedHead(PlayerManagerCM.instance.getEquiped_Head(PlayerManagerCM.instance.HeroType));
                CmdSetEquipedBoots(PlayerManagerCM.instance.getEquiped_Boots(PlayerManagerCM.instance.HeroType));
                RpcStartMultiplayerGame(1);
            }
        }
    }


    /// <summary>
    /// Hooks do not fire for the values a client receives when the object spawns. This replays the
    /// name and hero-type hooks so late-joining copies show current data. A null name is skipped.
    /// </summary>
    public override void OnStartClient()
    {
        base.OnStartClient();

        if (playerName!=null)
        {
            OnPlayerNameChanged(playerName);
        }
        OnHeroTypeChanged(heroType_INT);
    }

    /// <summary>
    /// Ready-ups only go through the server. The server counts them and echoes the new state back
    /// to all clients through RpcReadyStatus.
    /// </summary>
    public void ReadyButtonClicked()
    {
        CmdReadyStatus(netId, true);
    }

    /// <summary>
    /// Runs on the server. It looks up this status object's connection and spawns the new hero card
    /// with that client's authority, so the owning player controls the card.
    /// </summary>
    [Command]
    public void CmdSpawnMyHeroCard()
    {
        Debug.Log("Spawnuju Hera");
        GameObject prefab = PrefabManager.instance.AddPlayer();
        GameObject player = NetworkServer.FindLocalObject(netId);
        NetworkConnection co = player.GetComponent<NetworkIdentity>().connectionToClient;
        NetworkServer.SpawnWithClientAuthority(prefab, co);
    }

    /// <summary>
    /// Server-side spawn of a buff object built by PrefabManager from the caster's spell power,
    /// owner id and buff type.
    /// </summary>
    [Command]
    public void CmdSpawnBuff(int spellCasterSpellPower, NetworkInstanceId owner, HeroBuff.BUFF_TYPE buffType)
    {
        Debug.Log("Spawnuju Buff");
        GameObject prefab = PrefabManager.instance.CreateBuffGO(spellCasterSpellPower, owner, buffType);
        NetworkServer.Spawn(prefab);
    }

    /// <summary>
    /// CancelInvoke stops any pending AFKGuardian on the server's copy of this object. Before a
    /// game is running, reaching PartySize joins opens the ready check. For example, with a
    /// PartySize of 3, the third join triggers it.
    /// </summary>
    [Command]
    public void CmdPlayerJoined(NetworkInstanceId source)
    {
        CancelInvoke();
        CombatManager.instance.NumberOfReadyPlayers_Joined++;
        Debug.Log("minPartySize: " + MultiplayerManager.instance.PartySize + "NumberOfJoinedPlayers: " + CombatManager.instance.NumberOfReadyPlayers_Joined);
        if (!MultiplayerManager.instance.MultiplayerGameInProgress)
        {
            if (CombatManager.instance.NumberOfReadyPlayers_Joined >= MultiplayerManager.instance.PartySize)
            {
                Debug.Log("ok ukazuju ready check");
                RpcStartReadyCheck();
            }
        }
        else
        {
            RpcStartMultiplayerGame(NumberOfConnectedPlayers());
        }
    }

    [Command]
    public void CmdReadyStatus(NetworkInstanceId source, bool isReady)
    {
        // A single shared counter on the server. False lowers it, and the clamp below keeps it
        // from going under zero.
        if (isReady)
        {
            CombatManager.instance.NumberOfReadyPlayers_Ready++;
        }
        else
        {
            CombatManager.instance.NumberOfReadyPlayers_Ready--;
        }

        if (CombatManager.instance.NumberOfReadyPlayers_Ready < 0)
        {
            CombatManager.instance.NumberOfReadyPlayers_Ready = 0;
        }
        RpcReadyStatus(source, isReady);

        Debug.Log("Pocet ready hracu : " + NumberOfConnectedPlayers() + "CombatManager.instance.NumberOfReadyPlayers: " + CombatManager.instance.NumberOfReadyPlayers_Ready);

        // Compares against live non-null connections, not against PartySize. For example, with 3
        // connections, the third ready-up reaches 3 and starts the game.
        if (CombatManager.instance.NumberOfReadyPlayers_Ready >= NumberOfConnectedPlayers())
        {
            RpcStartMultiplayerGame(NumberOfConnectedPlayers());
        }
    }


    /// <summary>
    /// Finds the reporting player's object by network id in ClientScene.objects and sets its
    /// StatusReady. The dictionary indexer throws if this client does not know that id yet.
    /// </summary>
    [ClientRpc]
    void RpcReadyStatus(NetworkInstanceId source, bool isReady)
    {
        ClientScene.objects[source].gameObject.GetComponent<HeroStatus>().StatusReady = isReady;
    }

    /// <summary>
    /// Shows every registered player's ready panel, plays the party-found sound and opens the
    /// ready-check window. Then it schedules AFKGuardian to run 10 seconds later.
    /// </summary>
    [ClientRpc]
    void RpcStartReadyCheck()
    {
        Debug.Log("ListOfAllHeroStatuses: " + CombatManager.instance.ListOfAllHeroStatuses.Count);
        foreach (HeroStatus hero in CombatManager.instance.ListOfAllHeroStatuses)
        {
            hero.StatusReady_Button.gameObject.transform.parent.gameObject.SetActive(true);
        }
        AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.PARTY_FOUND);
        GUIManagerCM.instance.ReadyCheck_Panel.SetActive(true);
        Invoke("AFKGuardian", 10);
    }

    /// <summary>
    /// Auto-clicks ready for a player who has not confirmed within the 10 seconds, so one idle
    /// player does not hold the ready check open.
    /// </summary>
    void AFKGuardian()
    {
        if (!StatusReady)
        {
            ReadyButtonClicked();
        }
    }

    /// <summary>
    /// The guard makes the start happen once per client. CancelInvoke also drops a pending
    /// AFKGuardian. Only the host generates the dungeon, sized to the number of players passed in.
    /// </summary>
    [ClientRpc]
    void RpcStartMultiplayerGame(int numberOfPlayers)
    {
        if (!MultiplayerManager.instance.MultiplayerGameInProgress)
        {
            CancelInvoke();
            Debug.Log("Volam Start MP game");
            GUIManagerCM.instance.ReadyCheck_Panel.SetActive(false);
            GUIManagerCM.instance.UI_Screens.SetActive(false);
            GUIManagerCM.instance.Battle_Screen.SetActive(true);

            if (isServer)
            {
                if (PlayerManagerCM.instance.IsPlayingMultiplayerGame)
                {
                    MultiplayerManager.instance.DungeonGenerator.PartySize = numberOfPlayers;
                    MultiplayerManager.instance.DungeonGenerator.GenerateDungeon();
                }
            }

            // Only multiplayer marks the game as in progress. A singleplayer start therefore
            // leaves the flag false.
            if (PlayerManagerCM.instance.IsPlayingMultiplayerGame)
            {
                MultiplayerManager.instance.MultiplayerGameInProgress = true;
            }

            Debug.Log("Pocet hracu : " + numberOfPlayers);
            // Every client asks the server to spawn its own hero card through its MyHeroStatus.
            // After that, the ready-check panels are cleared.
            PrefabManager.instance.MyHeroStatus.CmdSpawnMyHeroCard();
            PrefabManager.instance.DestroyAllChildren(GUIManagerCM.instance.ReadyCheckPlayerStatuses_Group.transform);
        }
        else
        {
            Debug.Log("WOW server telling me start the game AGAIN?! I am already in battle!!!! Cmon, who has joinded during battle?");
        }
    }

    [ClientRpc]
    public void RpcFloorCleared()
    {
        Debug.Log("Floor Cleared!");
        // Pure clients advance their stage counter and clear the enemy cards here, and the host
        // skips this branch.
        if (isClient && !isServer)
        {
            CombatManager.instance.LevelProgress.StageNumber++;
            CombatManager.instance.HeroCards_TeamTop_Script.Clear();
            PrefabManager.instance.DestroyAllChildren(CombatManager.instance.HeroesPanel_Enemy_GO.transform);
        }
        if (PlayerManagerCM.instance.IsPlayingMultiplayerGame)
        {
            if (MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL ||
                MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUM ||
                MultiplayerManager.instance.DungeonGenerator.Joined_DungeonType == EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARD)
            {
                // Shows the floor just left, one less than the current stage. For example, a
                // StageNumber of 4 shows "Floor 3 Cleared!". The message appears only in the three
                // dungeon encounter types.
                GUIManagerCM.instance.ShowGameMessage(false, "Floor " + (CombatManager.instance.LevelProgress.StageNumber - 1) + " Cleared!");
            }
        }
    }

    /// <summary>
    /// Undoes what Start set up. It stops pending invokes, unregisters from the shared list and
    /// destroys the ready-check panel that Start moved elsewhere, before destroying this object.
    /// </summary>
    public override void OnNetworkDestroy()
    {
        CancelInvoke();
        Debug.Log("Ok Destroyuu Hero Statuss");
        if (CombatManager.instance.ListOfAllHeroStatuses.Contains(this))
        {
            CombatManager.instance.ListOfAllHeroStatuses.Remove(this);
        }
        if (StatusReady_Button != null)
        {
            Destroy(StatusReady_Button.gameObject.transform.parent.gameObject);
        }
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
        base.OnNetworkDestroy();
    }

    /// <summary>
    /// Counts non-null entries in NetworkServer.connections, because slots of dropped connections
    /// are null. The result is only meaningful on the server.
    /// </summary>
    public int NumberOfConnectedPlayers()
    {
        int players = 0;
        foreach (NetworkConnection conn in NetworkServer.connections)
        {
            if (conn != null)
            {
                players++;
            }
        }
        return players;
    }

    /// <summary>
    /// Destroys any existing dolls first, so a hero type change leaves no duplicates. It then
    /// builds two dolls from the class prefab: one at scale 15 under this object, and one at scale
    /// 25 on the ready button, with layer 10 applied to that whole doll hierarchy.
    /// </summary>
    void SetupStatusPortrait()
    {
        Debug.Log("Spawnuju Portrait s Hero Type : " + (PrefabManager.HERO_TYPE)heroType_INT + ": " + heroType_INT);
        if (CharacterDoll != null)
        {
            Destroy(CharacterDoll.gameObject);
        }

        if (CharacterDollOnReadyCheck != null)
        {
            Destroy(CharacterDollOnReadyCheck.gameObject);
        }

        // An unlisted hero type matches no case, so no doll or class icon is set.
        switch ((PrefabManager.HERO_TYPE)heroType_INT)
        {
            case PrefabManager.HERO_TYPE.MAGE:
                GameObject heroGO = Instantiate(PrefabManager.instance.MageCharacter_Prefab);
                heroGO.transform.SetParent(gameObject.transform);
                heroGO.transform.localScale = new Vector3(15.0f, 15.0f, 1.0f);
                heroGO.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                CharacterDoll = heroGO.GetComponent<CharacterDoll>();

                GameObject heroGORC = Instantiate(PrefabManager.instance.MageCharacter_Prefab);
                heroGORC.transform.SetParent(StatusReady_Button.gameObject.transform);
                heroGORC.transform.localScale = new Vector3(25.0f, 25.0f, 1.0f);
                heroGORC.transform.localPosition = new Vector3(0.0f, 55.0f, 0.0f);
                CharacterDollOnReadyCheck = heroGORC.GetComponent<CharacterDoll>();
                SetLayer(10, CharacterDollOnReadyCheck.gameObject.transform);
                ReadyButtonClassType_Image.sprite = PrefabManager.instance.Mage_ClassStatus_Sprite;
                ClassType_Image.sprite = PrefabManager.instance.Mage_ClassStatus_Sprite;
                break;

            case PrefabManager.HERO_TYPE.WARRIOR:
                GameObject heroGO2 = Instantiate(PrefabManager.instance.WarriorCharacter_Prefab);
                heroGO2.transform.SetParent(gameObject.transform);
                heroGO2.transform.localScale = new Vector3(15.0f, 15.0f, 1.0f);
                heroGO2.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                CharacterDoll = heroGO2.GetComponent<CharacterDoll>();

                GameObject heroGORC2 = Instantiate(PrefabManager.instance.WarriorCharacter_Prefab);
                heroGORC2.transform.SetParent(StatusReady_Button.gameObject.transform);
                heroGORC2.transform.localScale = new Vector3(25.0f, 25.0f, 1.0f);
                heroGORC2.transform.localPosition = new Vector3(0.0f, 55.0f, 0.0f);
                CharacterDollOnReadyCheck = heroGORC2.GetComponent<CharacterDoll>();
                SetLayer(10, CharacterDollOnReadyCheck.gameObject.transform);
                ReadyButtonClassType_Image.sprite = PrefabManager.instance.Warrior_ClassStatus_Sprite;
                ClassType_Image.sprite = PrefabManager.instance.Warrior_ClassStatus_Sprite;
                break;

            case PrefabManager.HERO_TYPE.PRIEST:
                GameObject heroGO3 = Instantiate(PrefabManager.instance.PriestCharacter_Prefab);
                heroGO3.transform.SetParent(gameObject.transform);
                heroGO3.transform.localScale = new Vector3(15.0f, 15.0f, 1.0f);
                heroGO3.transform.localPosition = new Vector3(0.0f, -20.0f, 0.0f);
                CharacterDoll = heroGO3.GetComponent<CharacterDoll>();

                GameObject heroGORC3 = Instantiate(PrefabManager.instance.PriestCharacter_Prefab);
                heroGORC3.transform.SetParent(StatusReady_Button.gameObject.transform);
                heroGORC3.transform.localScale = new Vector3(25.0f, 25.0f, 1.0f);
                heroGORC3.transform.localPosition = new Vector3(0.0f, 55.0f, 0.0f);
                CharacterDollOnReadyCheck = heroGORC3.GetComponent<CharacterDoll>();
                SetLayer(10, CharacterDollOnReadyCheck.gameObject.transform);
                ReadyButtonClassType_Image.sprite = PrefabManager.instance.Priest_ClassStatus_Sprite;
                ClassType_Image.sprite = PrefabManager.instance.Priest_ClassStatus_Sprite;
                break;
        }
        // Equipment may have synced before the dolls existed, when the hooks skipped drawing.
        // Replaying the four stored ids here dresses the new dolls.
        OnEquipedWeapon(equipedWeapon);
        OnEquipedBody(equipedBody);
        OnEquipedHead(equipedHead);
        OnEquipedBoots(equipedBoots);
    }

    /// <summary>
    /// Sets the layer on the given transform and on every descendant, recursing depth first into
    /// each child that has children of its own.
    /// </summary>
    private void SetLayer(int newLayer, Transform trans)
    {
        trans.gameObject.layer = newLayer;
        foreach (Transform child in trans)
        {
            child.gameObject.layer = newLayer;

            if (child.childCount > 0)
            {
                SetLayer(newLayer, child.transform);
            }
        }
    }

    #region UNET
    /// <summary>
    /// The weaver's members that the decompiled files call or that make a hook fire, in the form HeroBuff has. On a
    /// host a setter runs the hook first, under syncVarHookGuard, then SetSyncVar stores the assigned value. Dirty
    /// bits follow the order the SyncVars are declared in.
    /// </summary>
    public int NetworkheroType_INT
    {
        get { return heroType_INT; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref heroType_INT;
            // Each SyncVar owns its own power-of-two dirty bit. 1u here is bit 0, and the later
            // properties use 4u, 8u, 16u, 32u, 64u and 128u.
            uint dirtyBit = 1u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnHeroTypeChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public string NetworkplayfabID
    {
        get { return playfabID; }
        [param: In]
        set
        {
            string newValue = value;
            ref string field = ref playfabID;
            uint dirtyBit = 4u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnPlayfabIDChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<string>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkequipedWeapon
    {
        get { return equipedWeapon; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref equipedWeapon;
            uint dirtyBit = 8u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnEquipedWeapon(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkequipedBody
    {
        get { return equipedBody; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref equipedBody;
            uint dirtyBit = 16u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnEquipedBody(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkequipedHead
    {
        get { return equipedHead; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref equipedHead;
            uint dirtyBit = 32u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnEquipedHead(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkequipedBoots
    {
        get { return equipedBoots; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref equipedBoots;
            uint dirtyBit = 64u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnEquipedBoots(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public string NetworkplayerName
    {
        get { return playerName; }
        [param: In]
        set
        {
            string newValue = value;
            ref string field = ref playerName;
            uint dirtyBit = 128u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnPlayerNameChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<string>(newValue, ref field, dirtyBit);
        }
    }

    /// <summary>
    /// A client RPC is sent only by a running server. On the host it reaches the local client, the only one, at once.
    /// </summary>
    public void CallRpcFloorCleared()
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcFloorCleared called on client.");
            return;
        }
        RpcFloorCleared();
    }
    #endregion
}
