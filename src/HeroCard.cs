/*
 * Runs one combatant card in a networked card battle built on UNET: its synced stats, its health,
 * defense, name and character doll on screen, and the server-side rules for damage, healing and
 * buffs. The client that owns a card sends its equipment stats to the server through Cmd methods.
 * The server stores them through the Network* setters, and each client's hook copies the new value
 * and refreshes the UI. Damage, heal and buff commands resolve on the server against the target's
 * buff lists and the source's Luck, then client RPCs play the effects everywhere. Top-team cards
 * are driven on the server by RunAI, which reschedules itself with Invoke and sends its actions
 * through the local player's card. Death visuals, selection markers and taunt retargeting are
 * local effects layered on top of the synced state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using System.Runtime.InteropServices;
using UnityEngine.EventSystems;


/// <summary>
/// Most methods read or write shared state in CombatManager.instance (team lists, selected card,
/// selection marker, spell panels) and PrefabManager.instance (prefabs, MyHeroCard, MyHeroStatus),
/// so both singletons must exist before any card starts or receives a hook.
/// </summary>
public class HeroCard : NetworkBehaviour {

//Game Engine
	public HeroStatus HeroStatus;
    /// <summary>
    /// Guards StartBattle so it is requested once per authority start. OnStartAuthority clears it,
    /// and the first ManaMax value that arrives on the owning client sets it.
    /// </summary>
    public bool MaxMana_Loaded = false;

    /// <summary>
    /// Team side. It is stored in the int SyncVar Owner, so TEAM_TOP is 0, TEAM_BOTTOM is 1 and
    /// NONE is 2. Bottom cards sit on the player panel. Top cards sit on the enemy panel and run
    /// the AI on the server.
    /// </summary>
    public enum OWNER{
        TEAM_TOP,
        TEAM_BOTTOM,
        NONE
    }
    /// <summary>
    /// Card back swapped in by SetupPortrait for the three boss types only.
    /// </summary>
    public Sprite EliteBack_Sprite;
    /// <summary>
    /// Character object built by SetupPortrait for the current HeroType. It starts hidden, and
    /// EverythingLoaded decides when it is shown.
    /// </summary>
    public GameObject HeroDoll;
    public _2dxFX_ColorChange TauntColorEffect;
	public Text Health_Text, Defense_Text, Name_Text;
    public Image Defense_Image;
    /// <summary>
    /// Played on every health change unless it is already playing, so a quick run of hits does not
    /// restart it each time.
    /// </summary>
    public Animation HeatlthBubble_Anim;
    public Image HealthProgress_Image;
	/// <summary>
	/// Whether the player may pick this card as a target. When a taunting top card is destroyed,
	/// OnDestroy limits this to cards that still taunt.
	/// </summary>
	public Button Select_Button;
    public Image Back_Image;
    /// <summary>
    /// Parent for the mage, warrior and priest dolls. Every other type is parented to the card root
    /// instead.
    /// </summary>
    public GameObject Card_Back_GO;
    /// <summary>
    /// While this is true, RunAI skips its action and only reschedules.
    /// </summary>
    public bool IsDead = false;
	/// <summary>
	/// Active buffs and debuffs. CmdTakeDamage and CmdHeal pass the amount through the negative
	/// list first, then the positive one. On the server, Dead calls Dead on every entry of both.
	/// </summary>
	public List<HeroBuff> BuffList_Positive = new List<HeroBuff>();
	public List<HeroBuff> BuffList_Negative = new List<HeroBuff>();
    /// <summary>
    /// Containers for the buff and debuff icons. No method here touches them.
    /// </summary>
    public GameObject BuffList_GO, DebuffList_GO;
    /// <summary>
    /// Enabled all together by SetAppearanceAsDead.
    /// </summary>
    public List<_2dxFX_GrayScale> DeadEffect_Grayscale = new List<_2dxFX_GrayScale>(); //kazda postava ma jeden takyto shader, ktory jej strati live image a nechava len uryvky, sedivy verzie

//SyncVars
    [SyncVar(hook = "OnPlayfabIDChanged")]
    public string PlayfabID;
    /// <summary>
    /// Each SyncVar is written on the server through its Network* property. With a hook, a client
    /// receives the new value as the hook's argument instead of in the field, so every hook below
    /// stores it itself. HeroType drives SetupPortrait and the doll rules in EverythingLoaded.
    /// </summary>
    [SyncVar(hook = "OnHeroTypeChanged")]
    public int HeroType;
    /// <summary>
    /// The first ManaMax that arrives on the owning client starts the battle through
    /// OnMaxManaChanged.
    /// </summary>
    [SyncVar(hook = "OnMaxManaChanged")]
    public int ManaMax;
    /// <summary>
    /// Denominator of the health bar fill. It is also the cap that OnHealthChanged and CmdHeal
    /// clamp to.
    /// </summary>
    [SyncVar(hook = "OnHealthMaxChanged")]
    public int HealthMax;
    /// <summary>
    /// After OnHealthChanged, Health lies in 0..HealthMax, and a value of 0 calls Dead.
    /// </summary>
    [SyncVar (hook = "OnHealthChanged")]
	public int Health;
	/// <summary>
	/// CmdBuff passes the source card's SpellPower to CmdSpawnBuff as the buff's strength.
	/// </summary>
	[SyncVar (hook = "OnSpellPowerChanged")]
	public int SpellPower;
    /// <summary>
    /// Critical chance in percent. CmdTakeDamage and CmdHeal roll an integer from 0 to 99 and
    /// double the amount when the roll is below Luck, so Luck 3 crits 3 times in 100.
    /// </summary>
    [SyncVar(hook = "OnLuckChanged")]
	public float Luck;
    /// <summary>
    /// Subtracted from every hit in CmdTakeDamage before buffs apply. Zero hides the defense badge.
    /// </summary>
    [SyncVar (hook = "OnDefenseChanged")]
	public int Defense;
    /// <summary>
    /// Shortens the delay between AI turns in StartAIBehavior. For the player's own card it comes
    /// from equipment TotalSpellCD.
    /// </summary>
    [SyncVar(hook = "OnSpeedChanged")]
	public float Speed;
    /// <summary>
    /// The attack values are plain fields, not SyncVars, so each machine keeps its own copy and
    /// nothing here sends them.
    /// </summary>
    private int attackMax;
    public int AttackMax
    {
        get
        {
            return this.attackMax;
        }
        set
        {
            this.attackMax = value;
        }
    }
    private int attack;
    public int Attack
    {
        get
        {
            return this.attack;
        }
        set
        {
            this.attack = value;
        }
    }
    /// <summary>
    /// Shown in Name_Text by OnNameChanged. Enemy cards get it from CmdSpawnEnemy, and the player's
    /// card gets it from PlayerTitleName.
    /// </summary>
    [SyncVar(hook = "OnNameChanged")]
	public string Hero_Name;
    /// <summary>
    /// Holds an OWNER value as an int. Start reads it once to place the card and pick its team
    /// list.
    /// </summary>
    [SyncVar(hook = "OnOwnerChanged")]
	public int Owner;


//Network
    private void OnPlayfabIDChanged(string id)
    {
        // Called on clients when PlayfabID arrives and from OnStartClient. The id is stored first
        // because LinkHeroStatusWithHeroCard matches on the field.
        this.PlayfabID = id;
        this.LinkHeroStatusWithHeroCard();
    }
    /// <summary>
    /// In multiplayer, scans CombatManager's list of all hero statuses for one with the same
    /// PlayFab id. The last match wins, and no match leaves HeroStatus as it was. Outside
    /// multiplayer the local player's own status is used. Either way, EverythingLoaded then tries
    /// to dress and show the doll.
    /// </summary>
    private void LinkHeroStatusWithHeroCard()
    {
        if (PlayerManagerCM.instance.IsPlayingMultiplayerGame){
            // Logging only. It reports how many statuses are available to match.
            Debug.Log("ListOfAllHeroStatuses.Count : " + CombatManager.instance.ListOfAllHeroStatuses.Count);
            foreach (HeroStatus heroStatus in CombatManager.instance.ListOfAllHeroStatuses)
            {
                Debug.Log("PlayfabID : " + PlayfabID + "heroStatus.playfabID : " + heroStatus.playfabID);
                if (this.PlayfabID == heroStatus.playfabID)
                {
                    Debug.Log("Nasli sme pár : " + Hero_Name + " +  " + heroStatus.playerName);
                    // No break follows, so with duplicate ids the last matching status in the list
                    // ends up linked.
                    this.HeroStatus = heroStatus;
                }
            }
        } else {
            Debug.Log("Ok nehrajes MP hru, takze tvuj hero status jsem ja sam");
            // Single-player path: every card that links here gets the local player's status,
            // whatever its PlayfabID.
            this.HeroStatus = PrefabManager.instance.MyHeroStatus;
        }
        
        // Called after the link because SetupPortrait may already have built the doll. Whichever
        // of the two runs last finds every condition met.
        EverythingLoaded();
    }
    private void OnNameChanged(string name)
    {
        // A null name is ignored, so the label keeps its previous text. An empty string is still
        // shown.
        if (name != null){
            Hero_Name = name;
		    Name_Text.text = Hero_Name;
        }
	}

    private void OnHeroTypeChanged(int heroTypeID)
    {
        // Stored before SetupPortrait, because SetupPortrait switches on the field, not on the
        // argument.
        HeroType = heroTypeID;
        // Every HeroType change destroys the current doll and builds a new one.
        this.SetupPortrait();
        
    }
    private void OnOwnerChanged(int ownerID)
    {
        // Stored only. The panel and team list are chosen once in Start, so a later Owner change
        // does not move the card.
        Owner = ownerID;
    }
	
	/// <summary>
	/// Clamps the incoming value, updates the bar, label and colour, and triggers death. Example:
	/// with HealthMax 100, a value of 120 becomes 100, and -5 becomes 0, which calls Dead.
	/// </summary>
	private void OnHealthChanged(int value){

        // The upper clamp runs first, so with HealthMax 0 any value ends as 0.
        if (value >= HealthMax) {
			value = HealthMax;
		}
		if (value < 0) {
			value = 0;
		}

		Health = value;

		// At 0 the fill is left at its last value. SetAppearanceAsDead hides the health panel
		// right after.
		if (Health != 0) {
			HealthProgress_Image.fillAmount = (float)Health / (float)HealthMax;
		}

		// The label shows the clamped value, never the raw one that was sent.
		Health_Text.text = Health.ToString ();

		// Dead runs every time a 0 value arrives on this machine, including on the server when it
		// is a host.
		if (Health <= 0) {
            Dead();
		}

        // Only the local player's own card shakes the camera and toggles the blood overlay. The
        // overlay shows at 25% fill or less, so 20 of 100 health gives 0.2 and turns it on, and 30
        // of 100 turns it off.
        if (PrefabManager.instance.MyHeroCard != null && this == PrefabManager.instance.MyHeroCard) {
            GUIManagerCM.instance.ShakeCamera();
            CombatManager.instance.BloodEffect_GO.SetActive(HealthProgress_Image.fillAmount <= 0.25f);
        }

        // Yellow marks a wounded card. Full health returns the label to white.
        if (Health < HealthMax) {
            Health_Text.color = Color.yellow;
        } else {
            Health_Text.color = Color.white;
        }

        // A running animation is not restarted, so hits close together show one bubble.
        if (HeatlthBubble_Anim.isPlaying == false){
            HeatlthBubble_Anim.Play();
        }

	}
	private void OnDefenseChanged(int value){
        // The defense badge shows for any nonzero value, negative ones included.
        Defense = value;
        Defense_Text.text = Defense.ToString ();
        Defense_Image.gameObject.SetActive(Defense != 0);
	}
	private void OnSpeedChanged (float value){
        // The Speed, SpellPower and Luck hooks only store the value. Nothing on screen shows them.
        Speed = value;
	}
	private void OnSpellPowerChanged (int value){
        SpellPower = value;
	}
	private void OnLuckChanged (float value){
        Luck = value;
	}
	/// <summary>
	/// Lowering the maximum also lowers Health, but it writes the field directly, so there is no
	/// sync, no health hook and no death check. Example: Health 80 and a new maximum of 50 give
	/// Health 50 and a full bar.
	/// </summary>
	private void OnHealthMaxChanged(int amount){
	

		HealthMax = amount;

		if (Health > HealthMax) {
			Health = HealthMax;
		}

		// As in OnHealthChanged, a Health of 0 leaves the fill untouched.
		if (Health != 0) {
			HealthProgress_Image.fillAmount = (float)Health / (float)HealthMax;
		}

		Health_Text.text = Health.ToString ();
	}
    /// <summary>
    /// On the owning client, the first ManaMax value starts the battle. Later values only update
    /// the field.
    /// </summary>
    private void OnMaxManaChanged(int amount) {

        ManaMax = amount;
        // Cards owned by other players never start the battle from here.
        if (hasAuthority == true && MaxMana_Loaded == false) {
            MaxMana_Loaded = true;
            this.CheckForEverythingSetup();
        }
    }

    /// <summary>
    /// Death handling on every machine whose copy of health reaches 0. It records boss kills,
    /// removes buffs on the server, notifies CombatManager and switches the card to its dead look.
    /// </summary>
    public void Dead() {

        // The three boss types record the kill on their banner locally, and the server also
        // broadcasts RpcBossDead so every client records it.
        if (this.HeroType == (int)PrefabManager.HERO_TYPE.BOSS_1_NORMAL) { //za zabiti bosa v tomto subore
            GUIManagerCM.instance.MultiplayerWindow.Boss_1_Normal_Banner.SaveBossKilled();
            if (this.isServer == true) {
                this.RpcBossDead(this.HeroType);
            }
        } else if (this.HeroType == (int)PrefabManager.HERO_TYPE.BOSS_1_MEDIUM) { //za zabiti bosa v tomto subore
            GUIManagerCM.instance.MultiplayerWindow.Boss_1_Medium_Banner.SaveBossKilled();
            if (this.isServer == true) {
                this.RpcBossDead(this.HeroType);
            }
        } else if (this.HeroType == (int)PrefabManager.HERO_TYPE.BOSS_1_HARD) { //za zabiti bosa v tomto subore
            GUIManagerCM.instance.MultiplayerWindow.Boss_1_Hard_Banner.SaveBossKilled();
            if (this.isServer == true) {
                this.RpcBossDead(this.HeroType);
            }
        }

        // Each buff's Dead is called on the server only, positive buffs before negative ones.
        if (this.isServer == true) { //aby to neslo 2x

            //vymazeme vsetky buffy z listu, ony sa uz potom nemazu, lebo vzdy volaji tuto funkciu, ktora je tu len aby defaultne aby si vsetko vycistil
            foreach (HeroBuff buff in this.BuffList_Positive) {
                buff.Dead();
            }

            foreach (HeroBuff buff in this.BuffList_Negative) {
                buff.Dead();
            }
        }

        // CombatManager is told of the death before the card is greyed out.
        CombatManager.instance.CardDead(this);
        this.SetAppearanceAsDead();
        
        if (this.hasAuthority == true) {
            CombatManager.instance.ClearSpellsAndManaPanel(); //je len na authority, pretoze je u nasho networkovu objektu uz vsetko null cize by to vyhadzovalo chyby
        }
    }
    /// <summary>
    /// Purely visual, and run on each machine separately: grayscale shaders on, death animation,
    /// health and defense panels hidden, a death effect at the card's position and a sound.
    /// </summary>
    public void SetAppearanceAsDead() {
        foreach(_2dxFX_GrayScale shader in this.DeadEffect_Grayscale) {
            shader.enabled = true;
        }

        // HeroDoll must carry a CharacterDollController for the death animation.
        this.HeroDoll.GetComponent<CharacterDollController>().PlayDeath();

        // The health panel is found as the grandparent of the fill image, so the panel's hierarchy
        // must keep that shape.
        this.HealthProgress_Image.transform.parent.transform.parent.gameObject.SetActive(false); //HealthPanel_GO
        this.Defense_Image.gameObject.SetActive(false); //Defense_Panel_GO

        // The effect is a separate scene object, not a child of the card, so it stays in the scene
        // if the card is destroyed.
        GameObject deathEffect_GO = GameObject.Instantiate(PrefabManager.instance.DeadEffectPrefab);
        deathEffect_GO.transform.position = this.transform.position;

        AudioManager.instance.PlayAudio("BUFF_CORRUPTION");
    }
	/// <summary>
	/// Runs when the card object is destroyed. If a top-team card with TAUNT goes, every top card
	/// becomes selectable again. If another top card still has TAUNT, only taunting cards stay
	/// selectable, and the local player's card selects the last one found.
	/// </summary>
	public void OnDestroy() { //ked umre
        if (this.HasBuff(HeroBuff.BUFF_TYPE.TAUNT) == true && this.Owner == (int)OWNER.TEAM_TOP) {

            //ked zomre hero ktory mal buff taunt, kontrolujem ci niekto z ostatnych heroov z tehoto teamu ma taky buff, ak ano, nastavim mu scale selection markru a v nom (v OnMarkClicked)
            //si ulozim novy target na ktory budem utocit
            HeroCard heroWhoTaunts = null;
            // The loop looks for a taunter and re-enables buttons in the same pass. A taunter
            // found here decides the second pass.
            foreach (HeroCard hero in CombatManager.instance.HeroCards_TeamTop_Script) {
                if (hero.HasBuff(HeroBuff.BUFF_TYPE.TAUNT) == true) {
                    heroWhoTaunts = hero;
                }
                // Null checks skip entries whose objects or buttons have already been destroyed.
                if (hero != null && hero.Select_Button != null)
                    hero.Select_Button.interactable = true;
            }

            if (heroWhoTaunts != null) {
                foreach (HeroCard hero in CombatManager.instance.HeroCards_TeamTop_Script) {
                    if (hero != null && hero.Select_Button != null)
                        hero.Select_Button.interactable = hero.HasBuff(HeroBuff.BUFF_TYPE.TAUNT);
                }
                // Selection goes through the local player's card, so the marker and SelectedCard
                // change only on this machine.
                PrefabManager.instance.MyHeroCard.SetSelection(heroWhoTaunts);
            }
        }

        // Spawned on destruction whether or not Dead already spawned one.
        GameObject deathEffect_GO = GameObject.Instantiate(PrefabManager.instance.DeadEffectPrefab);
        deathEffect_GO.transform.position = this.transform.position;
	}

    /// <summary>
    /// Asks CombatManager to start only after OnMaxManaChanged has set MaxMana_Loaded.
    /// </summary>
    public void CheckForEverythingSetup() {
        if (this.MaxMana_Loaded) {
            CombatManager.instance.StartBattle();
        }
    }
    /// <summary>
    /// Placement and team registration happen here, after spawn, using the Owner value already
    /// received.
    /// </summary>
    void Start () {
        AddSelfToListOfHeroes();

	//Networking with own user GUID:
        if (this.Owner == (int)OWNER.TEAM_BOTTOM) {
            Debug.Log("Pridavam " + this.Hero_Name + " do listu hrdinu");
            CombatManager.instance.HeroCards_TeamBottom_Script.Add(this);
            this.LinkHeroStatusWithHeroCard();
        }
        else {
            CombatManager.instance.HeroCards_TeamTop_Script.Add(this);
        }

        // AI runs only on the server and only for top cards, so clients never choose AI actions
        // themselves.
        if (isServer == true && this.Owner == (int)OWNER.TEAM_TOP) { //AI BEHAVIOR
            this.StartAIBehavior();
        }

        //vytvori sa, takze vypocitam autotarget heroa na ktoreho zamieri
        CombatManager.instance.AutoTargetNewTarget();
    }
    /// <summary>
    /// Schedules RunAI after a random delay between 0.8 and 1.2 times (15 - Speed) seconds.
    /// Example: Speed 8 gives 7, so 5.6 to 8.4 seconds. Speed 12 gives 3, so 2.4 to 3.6 seconds.
    /// </summary>
    private void StartAIBehavior() {
        float speedPenalty = 15;

        //Setup AI Behavior:
        this.Invoke("RunAI", Random.Range((speedPenalty - this.Speed) * 0.8f, (speedPenalty - this.Speed) * 1.2f));
    }
    /// <summary>
    /// Initial SyncVar values arrive on a client without hook calls, so each hook is replayed here
    /// with the current field value. HeroType goes first so the doll exists before PlayfabID links
    /// the status and EverythingLoaded checks both.
    /// </summary>
    public override void OnStartClient() {
        base.OnStartClient();

        this.OnHeroTypeChanged(HeroType);
        this.OnMaxManaChanged(ManaMax);
        this.OnNameChanged(Hero_Name);
        this.OnOwnerChanged(Owner);
        this.OnPlayfabIDChanged(PlayfabID);
    }
	/// <summary>
	/// Runs on the client that owns this card. The card becomes MyHeroCard, the spell deck copy is
	/// refilled, and each equipment stat is sent to the server.
	/// </summary>
	public override void OnStartAuthority(){
		base.OnStartAuthority ();
        // Cleared so the next ManaMax value on this client starts the battle again.
        MaxMana_Loaded = false;

     /*Vysvetlit:
         * SyncVar je ostatnym klient syncnuty z SERVERA a je tam iba prepisane hook metody
         * 
         * Command je syncnute z CLIENTA a na SERVER (takze kazdy client moze mat roznu situaciu = kazdy isCliend True)
         * do commandu NEMOZEM dat X hackovatelny premenny (ako u Action metod) 
         * a takto si ich synchnem skrz NW s potencialnou moznostou hackovania (je to pomerne obtiazne sice, ale).
         * Additional: Server ma 2 typy (isClient a isServer).
         * 
         * Vlastne sa synchnu na svoj OWN server, dodnu SyncVary, ktore sa prenastavia v ostatnych klientoch.
        */
        if (hasAuthority == true) {
            Debug.Log("Nastavuju svoje Hero Card");
            // A new list, so drawing from the remaining spells leaves AllPlayerSpellsInDeck
            // intact.
            CombatManager.instance.RemainingPlayerSpells = new List<PrefabManager.SPELL_TYPE>(CombatManager.instance.AllPlayerSpellsInDeck);
            // From here on, RunAI and the chained actions on every card send their commands
            // through this card.
            PrefabManager.instance.MyHeroCard = this;

            // HealthMax is sent before Health and has the lower dirty bit, so wherever
            // OnHealthChanged runs, its clamp already sees the new maximum.
            this.CmdSetMaxHealth(EquipManager.instance.EquipmentStats.TotalHealth);
            this.CmdSetHealth(EquipManager.instance.EquipmentStats.TotalHealth);

            this.CmdSetSpellPower(EquipManager.instance.EquipmentStats.TotalSpellPower);
            this.CmdSetLuck(EquipManager.instance.EquipmentStats.TotalCritChance);
            // The spell cooldown stat becomes Speed.
            this.CmdSetSpeed(EquipManager.instance.EquipmentStats.TotalSpellCD);
            this.CmdSetDefense(EquipManager.instance.EquipmentStats.TotalDefense);

            // Type, name, mana and id follow. ManaMax starts the battle and PlayfabID links the
            // status once they come back through the hooks.
            this.CmdSetHeroType((int)PlayerManagerCM.instance.HeroType);
            this.CmdSetHeroName(PlayerManagerCM.instance.PlayerTitleName);
            this.CmdSetMaxMana(EquipManager.instance.EquipmentStats.TotalMana);
            this.CmdPlayfabID(PlayerManagerCM.instance.PlayfabID);
        }
        else {
            // Cards owned by another client take all their stats from the server.
            Debug.Log("Namám autority :(");
        }

    }
	

    /// <summary>
    /// Shows the doll only when id, type, doll and HeroStatus are all present, after applying
    /// boots, weapon, head and body from HeroStatus. Both SetupPortrait and
    /// LinkHeroStatusWithHeroCard call it, so it runs more than once and only a late call passes.
    /// </summary>
    public void EverythingLoaded() { //hook when all data set by Network are loaded in all gameobjects on all clients. Just to be 100% sure:
        if (this.PlayfabID != string.Empty && this.HeroType != -1 && this.HeroDoll != null && this.HeroStatus != null) {
            Debug.Log("CONGRATZ EVERYHING IS LOADED!");

            // Every ApplyEquipAppereance call needs a CharacterDoll on HeroDoll.
            this.HeroDoll.GetComponent<CharacterDoll>().ApplyEquipAppereance(this.HeroStatus.equipedBoots);
            this.HeroDoll.GetComponent<CharacterDoll>().ApplyEquipAppereance(this.HeroStatus.equipedWeapon);
            this.HeroDoll.GetComponent<CharacterDoll>().ApplyEquipAppereance(this.HeroStatus.equipedHead);
            this.HeroDoll.GetComponent<CharacterDoll>().ApplyEquipAppereance(this.HeroStatus.equipedBody);

            this.HeroDoll.gameObject.SetActive(true);
        }
        else {
            // The log lists which of the four conditions held, in the order they are checked.
            Debug.Log("NOT EVERYHING IS LOADED: " + (this.PlayfabID != string.Empty).ToString() + " : " + (this.HeroType != -1).ToString() + " : " + (this.HeroDoll != null).ToString() + " : " + (this.HeroStatus != null).ToString());
        }

        // Types other than mage, warrior and priest are shown without waiting for HeroStatus.
        if (this.HeroType != (int)PrefabManager.HERO_TYPE.MAGE && this.HeroType != (int)PrefabManager.HERO_TYPE.WARRIOR && this.HeroType != (int)PrefabManager.HERO_TYPE.PRIEST) {
            this.HeroDoll.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Button handler that makes this card the target.
    /// </summary>
    public void SelectButtonClicked() {
        SetSelection(this);
    }
    /// <summary>
    /// Local-only selection. It stores the card in CombatManager.SelectedCard and replaces the
    /// single marker object with a new one under the chosen card.
    /// </summary>
    public void SetSelection(HeroCard cardToSelect) {
        Debug.Log("cardToSelect: " + cardToSelect.Hero_Name);

        // A null card leaves the previous SelectedCard in place.
        if (cardToSelect != null)
            CombatManager.instance.SelectedCard = cardToSelect;

        //Myslim, mal by to byt lokalny efekt bez CmdFunction
        if (CombatManager.instance.Card_Select_Marker_GO != null)
            Destroy(CombatManager.instance.Card_Select_Marker_GO); //ak uz je nejaky marker vytvoreny tak predosly zmaz, lebo chceme vytvorit novy

        Debug.Log("CombatManager.instance.SelectedCard: " + CombatManager.instance.SelectedCard.Hero_Name);

        // The marker becomes a child of the card, so it follows the card and is destroyed with it.
        GameObject Marker = Instantiate(PrefabManager.instance.SelectionMarkerPrefab);
        CombatManager.instance.Card_Select_Marker_GO = Marker;

        CombatManager.instance.Card_Select_Marker_GO.SetActive(true);
        CombatManager.instance.Card_Select_Marker_GO.transform.SetParent(cardToSelect.gameObject.transform); //je to medzi card-mi treba dat rodicom Decoration_GO
        // The position is copied from the card, so the marker sits on its center.
        CombatManager.instance.Card_Select_Marker_GO.transform.position = cardToSelect.gameObject.transform.position;
        // The scale is reset because SetParent keeps the world scale by default.
        CombatManager.instance.Card_Select_Marker_GO.transform.localScale = new Vector3(1f, 1f, 1f);
        // Moves the marker to the first child slot. UI children draw in sibling order.
        CombatManager.instance.Card_Select_Marker_GO.transform.SetAsFirstSibling(); //da ho pred card desing
        CombatManager.instance.Card_Select_Marker_GO.SetActive(true);

    }
    /// <summary>
    /// Clears the target and removes the marker. Nothing is sent over the network.
    /// </summary>
    public void CancelSelection() {
        //Cancel selection..
        CombatManager.instance.SelectedCard = null;

        if (CombatManager.instance.Card_Select_Marker_GO != null)
            Destroy(CombatManager.instance.Card_Select_Marker_GO); //ak uz je nejaky marker vytvoreny tak predosly zmaz, lebo chceme vytvorit novy
    }
    /// <summary>
    /// Parents the card to the player or enemy panel and resets its scale, since SetParent keeps
    /// the world scale by default. An Owner of NONE leaves the card where it is.
    /// </summary>
    public void AddSelfToListOfHeroes() { //a vsetkych dam do spravneho parenta
        if (Owner == (int)OWNER.TEAM_BOTTOM) {
            transform.SetParent(CombatManager.instance.HeroesPanel_Player_GO.gameObject.transform);
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (Owner == (int)OWNER.TEAM_TOP) {
            transform.SetParent(CombatManager.instance.HeroesPanel_Enemy_GO.gameObject.transform);
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
    /// <summary>
    /// Adds a spell card to the hand panel, only for a card this client owns. The new HeroSpell
    /// points back at this card, and CombatManager's hand list gets it too.
    /// </summary>
    public void AddSpellToList(PrefabManager.SPELL_TYPE spellType) {
        if (hasAuthority) {
            if (Owner == (int)OWNER.TEAM_BOTTOM) {
                GameObject newObject = Instantiate(PrefabManager.instance.SpellPrefab);
                newObject.transform.SetParent(CombatManager.instance.SpellPanel_GO.gameObject.transform);
                newObject.transform.localScale = new Vector3(1f, 1f, 1f);

                // The spell prefab must carry a HeroSpell component.
                HeroSpell heroSpell = newObject.GetComponent<HeroSpell>();
                heroSpell.OwnerHero = this;
                heroSpell.SpellType = spellType;
                CombatManager.instance.PlayerSpellsOnHand.Add(heroSpell);
            }
            else
                Debug.Log("namam autority");
        }
        else
            Debug.Log("nejsem bottom player");

    }

    #region Commands
    /// <summary>
    /// Each setter command runs on the server and writes through a Network* property. That marks
    /// the value dirty, so it reaches every client's hook.
    /// </summary>
    [Command]
    public void CmdPlayfabID(string id) {
        this.NetworkPlayfabID = id;
    }
    [Command]
    public void CmdSetSpellPower(int value) {
        this.NetworkSpellPower = value;
    }
    [Command]
    public void CmdSetDefense(int value) {
        this.NetworkDefense = value;
    }
    [Command]
    public void CmdSetLuck(float value) {
        this.NetworkLuck = value;
    }
    [Command]
    public void CmdSetSpeed(float value) {
        this.NetworkSpeed = value;
    }
    [Command]
    public void CmdSetHealth(int value) {
        this.NetworkHealth = value;
    }
    [Command]
    public void CmdSetMaxHealth(int value) {
        this.NetworkHealthMax = value;
    }
    [Command]
    public void CmdSetHeroType(int heroType) {
        this.NetworkHeroType = heroType;
    }
    [Command]
    public void CmdSetHeroName(string value) {
        this.NetworkHero_Name = value;
    }
    [Command]
    public void CmdSetMaxMana(int value) {
        this.NetworkManaMax = value;
    }
    /// <summary>
    /// Server-only spawn of one enemy card with the fixed stats of the requested type. The Network*
    /// setters are used before NetworkServer.Spawn so the spawn message already carries the stats.
    /// NumberOfEnemies grows before the switch, so a type without a case is counted but spawns
    /// nothing.
    /// </summary>
    [Command]
    public void CmdSpawnEnemy(PrefabManager.HERO_TYPE heroType) {
        if (isServer == true) {
            MultiplayerManager.instance.NumberOfEnemies++;

            switch (heroType) {
                case PrefabManager.HERO_TYPE.SKELETON:
                    GameObject skeletonInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    HeroCard heroScript = skeletonInstance.GetComponent<HeroCard>();
                    // Owner 0 is OWNER.TEAM_TOP, so Start puts the card on the enemy panel and the
                    // server starts its AI.
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.SKELETON;
                    // HealthMax is set before Health so the clamp in OnHealthChanged sees the
                    // maximum.
                    heroScript.NetworkHealthMax = 10;
                    heroScript.NetworkHealth = 10;
                    // Speed 8 gives a base AI delay of 15 - 8 = 7 seconds, give or take 20%.
                    heroScript.NetworkSpeed = 8f;
                    heroScript.NetworkDefense = 0;
                    // Luck 3 makes rolls of 0, 1 and 2 crit, 3 in 100.
                    heroScript.NetworkLuck = 3;
				    heroScript.NetworkSpellPower = 3;
                    heroScript.NetworkHero_Name = "Skeleton";
                    // Spawn sends the object with every value set above to all clients.
                    NetworkServer.Spawn(skeletonInstance);
                    break;

                case PrefabManager.HERO_TYPE.SKELETON_MAGE:
                    GameObject mageInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = mageInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.SKELETON_MAGE;
                    heroScript.NetworkHealthMax = 15;
                    heroScript.NetworkHealth = 15;
                    heroScript.NetworkSpeed = 7f;
                    heroScript.NetworkDefense = 0;
                    heroScript.NetworkLuck = 3;
				    heroScript.NetworkSpellPower = 4;
                    heroScript.NetworkHero_Name = "Warlock";
                    NetworkServer.Spawn(mageInstance);
                    break;

                case PrefabManager.HERO_TYPE.OGRE:
                    GameObject ogreInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = ogreInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.OGRE;
                    heroScript.NetworkHealthMax = 50;
                    heroScript.NetworkHealth = 50;
                    heroScript.NetworkSpeed = 6f;
                    heroScript.NetworkDefense = 1;
                    heroScript.NetworkLuck = 3;
				    heroScript.NetworkSpellPower = 5;
                    heroScript.NetworkHero_Name = "Ogre";
                    NetworkServer.Spawn(ogreInstance);
                    break;

                case PrefabManager.HERO_TYPE.OGRE_BERSERKER:
                    GameObject ogreBerserkerInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = ogreBerserkerInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.OGRE_BERSERKER; 
                    heroScript.NetworkHealthMax = 40;
                    heroScript.NetworkHealth = 40;
                    heroScript.NetworkSpeed = 9f;
                    heroScript.NetworkDefense = 1;
                    heroScript.NetworkLuck = 6;
				    heroScript.NetworkSpellPower = 6;
                    heroScript.NetworkHero_Name = "Berserker";
                    NetworkServer.Spawn(ogreBerserkerInstance);
                    break;

                case PrefabManager.HERO_TYPE.SKELETON_WARRIOR:
                    GameObject skeletonWarriorInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = skeletonWarriorInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.SKELETON_WARRIOR;
                    heroScript.NetworkHealthMax = 25;
                    heroScript.NetworkHealth = 25;
                    heroScript.NetworkSpeed = 9f;
                    heroScript.NetworkDefense = 3;
                    heroScript.NetworkLuck = 4;
				    heroScript.NetworkSpellPower = 7;
                    heroScript.NetworkHero_Name = "Skull Warrior";
                    NetworkServer.Spawn(skeletonWarriorInstance);
                    break;

                case PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH:
                    GameObject deathknightInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = deathknightInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH;
                    heroScript.NetworkHealthMax = 75;
                    heroScript.NetworkHealth = 75;
                    heroScript.NetworkSpeed = 8f;
                    heroScript.NetworkDefense = 4;
                    heroScript.NetworkLuck = 6;
				    heroScript.NetworkSpellPower = 8;
                    heroScript.NetworkHero_Name = "Dark Knight";
                    NetworkServer.Spawn(deathknightInstance);
                    break;

                case PrefabManager.HERO_TYPE.OGRE_BUTCHER:
                    GameObject ogreButcherInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = ogreButcherInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.OGRE_BUTCHER;
                    heroScript.NetworkHealthMax = 125;
                    heroScript.NetworkHealth = 125;
                    heroScript.NetworkSpeed = 7f;
                    heroScript.NetworkDefense = 6;
                    heroScript.NetworkLuck = 5;
				    heroScript.NetworkSpellPower = 9;
                    heroScript.NetworkHero_Name = "Butcher";
                    NetworkServer.Spawn(ogreButcherInstance);
                    break;

                case PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE:
                    GameObject skeletonArchmageInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = skeletonArchmageInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE;
                    heroScript.NetworkHealthMax = 55;
                    heroScript.NetworkHealth = 55;
                    heroScript.NetworkSpeed = 7f;
                    heroScript.NetworkDefense = 7;
                    // Luck 7.5 makes rolls of 0 through 7 crit, 8 in 100.
                    heroScript.NetworkLuck = 7.5f;
				    heroScript.NetworkSpellPower = 10;
                    heroScript.NetworkHero_Name = "Archmage";
                    NetworkServer.Spawn(skeletonArchmageInstance);
                    break;

                case PrefabManager.HERO_TYPE.OGRE_OVERLORD:
                    GameObject ogreOverloadInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = ogreOverloadInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.OGRE_OVERLORD;
                    heroScript.NetworkHealthMax = 200;
                    heroScript.NetworkHealth = 200;
                    heroScript.NetworkSpeed = 6f;
                    heroScript.NetworkDefense = 10;
                    heroScript.NetworkLuck = 6;
				    heroScript.NetworkSpellPower = 11;
                    heroScript.NetworkHero_Name = "Overlord";
                    NetworkServer.Spawn(ogreOverloadInstance);
                    break;

                case PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD:
                    GameObject deathlordInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = deathlordInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD;
                    heroScript.NetworkHealthMax = 150;
                    heroScript.NetworkHealth = 150;
                    heroScript.NetworkSpeed = 9f;
                    heroScript.NetworkDefense = 8;
                    heroScript.NetworkLuck = 7;
				    heroScript.NetworkSpellPower = 12;
                    heroScript.NetworkHero_Name = "Death Lord";
                    NetworkServer.Spawn(deathlordInstance);
                    break;

                case PrefabManager.HERO_TYPE.SKELETON_WARLORD:
                    GameObject skeletonWarlordInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = skeletonWarlordInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.SKELETON_WARLORD;
                    heroScript.NetworkHealthMax = 60;
                    heroScript.NetworkHealth = 60;
                    heroScript.NetworkSpeed = 9f;
                    heroScript.NetworkDefense = 9;
                    heroScript.NetworkLuck = 6;
				    heroScript.NetworkSpellPower = 13;
                    heroScript.NetworkHero_Name = "Skull Warlord";
                    NetworkServer.Spawn(skeletonWarlordInstance);
                    break;

                case PrefabManager.HERO_TYPE.OGRE_EXECUTIONER:
                    GameObject ogreExecutionerInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = ogreExecutionerInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.OGRE_EXECUTIONER;
                    heroScript.NetworkHealthMax = 350;
                    heroScript.NetworkHealth = 350;
                    heroScript.NetworkSpeed = 7f;
                    heroScript.NetworkDefense = 20;
                    heroScript.NetworkLuck = 7;
				    heroScript.NetworkSpellPower = 14;
                    heroScript.NetworkHero_Name = "Executioner";
                    NetworkServer.Spawn(ogreExecutionerInstance);
                    break;

                case PrefabManager.HERO_TYPE.SKELETON_NECROMANCER:
                    GameObject skeletonNecromancerInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = skeletonNecromancerInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.SKELETON_NECROMANCER;
                    heroScript.NetworkHealthMax = 135;
                    heroScript.NetworkHealth = 135;
                    heroScript.NetworkSpeed = 8f;
                    heroScript.NetworkDefense = 13;
                    heroScript.NetworkLuck = 8.5f;
				    heroScript.NetworkSpellPower = 15;
                    heroScript.NetworkHero_Name = "Necromancer";
                    NetworkServer.Spawn(skeletonNecromancerInstance);
                    break;
                    //BOSS GROUP 1

                case PrefabManager.HERO_TYPE.BOSS_1_NORMAL:
                    // Boss stats are fixed here. Their AI damage is scaled separately by
                    // Dungeon_Boss_Power_Multiplier in RunAI.
                    GameObject boss1NormalInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = boss1NormalInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.BOSS_1_NORMAL;
                    heroScript.NetworkHealthMax = 500;
                    heroScript.NetworkHealth = 500;
                    // Speed 12 gives a base AI delay of 15 - 12 = 3 seconds, so 2.4 to 3.6.
                    heroScript.NetworkSpeed = 12f;
                    heroScript.NetworkDefense = 10;
                    heroScript.NetworkLuck = 7;
                    heroScript.NetworkSpellPower = 25;
                    heroScript.NetworkHero_Name = "Ironclad";
                    NetworkServer.Spawn(boss1NormalInstance);
                    break;

                case PrefabManager.HERO_TYPE.BOSS_1_MEDIUM:
                    GameObject boss1MediumInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = boss1MediumInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.BOSS_1_MEDIUM;
                    heroScript.NetworkHealthMax = 1000;
                    heroScript.NetworkHealth = 1000;
                    heroScript.NetworkSpeed = 12f;
                    heroScript.NetworkDefense = 20;
                    heroScript.NetworkLuck = 7;
                    heroScript.NetworkSpellPower = 100;
                    heroScript.NetworkHero_Name = "Reaper";
                    NetworkServer.Spawn(boss1MediumInstance);
                    break;

                case PrefabManager.HERO_TYPE.BOSS_1_HARD:
                    GameObject boss1HardInstance = GameObject.Instantiate(PrefabManager.instance.HeroPrefab);
                    heroScript = boss1HardInstance.GetComponent<HeroCard>();
                    heroScript.NetworkOwner = 0; //top
                    heroScript.NetworkHeroType = (int)PrefabManager.HERO_TYPE.BOSS_1_HARD;
                    heroScript.NetworkHealthMax = 1750;
                    heroScript.NetworkHealth = 1750;
                    heroScript.NetworkSpeed = 12f;
                    heroScript.NetworkDefense = 30;
                    heroScript.NetworkLuck = 7;
                    heroScript.NetworkSpellPower = 30;
                    heroScript.NetworkHero_Name = "Bloodborne";
                    NetworkServer.Spawn(boss1HardInstance);
                    break;
            }
        }
    }
    #endregion

    #region Emoji
	/// <summary>
	/// Relays an emote from one client through the server to every client.
	/// </summary>
	[Command]
	public void CmdEmote(NetworkInstanceId source, int emoteNum){
		this.RpcShowEmote(source, emoteNum);

	}
	[ClientRpc]
    private void RpcShowEmote(NetworkInstanceId source, int emoteNum) {
        // Each client looks up source in its own ClientScene.objects and casts the int back to the
        // EMOJI enum.
        CombatManager.instance.EmoteShow(ClientScene.objects[source].gameObject.GetComponent<HeroCard>().gameObject, (PrefabManager.EMOJI)emoteNum);
	}
    #endregion

    #region Health & Damage
    /// <summary>
    /// Resolves one hit on the server. It subtracts the target's Defense with a floor of 1, lets
    /// each negative then positive buff alter the amount, rolls a crit from the source's Luck,
    /// plays the effects, and lowers Health through NetworkHealth. Example: 6 against Defense 3
    /// deals 3, or 6 on a crit. 5 against Defense 10 deals 1.
    /// </summary>
    [Command]
	public void CmdTakeDamage(int amount, NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_FAMILY buffFamily) {
        if (isServer == true) {
            HeroCard sourceHero = NetworkServer.objects[source].gameObject.GetComponent<HeroCard>();
            HeroCard targetHero = NetworkServer.objects[target].gameObject.GetComponent<HeroCard>();

            // Defense has no floor here, so a negative Defense adds damage: 10 against Defense -2
            // deals 12.
            amount -= targetHero.Defense;
            if (amount <= 0) {
                amount = 1;
            }

            // Buffs may return any amount, including 0 or less, after the floor of 1 has already
            // been applied.
            foreach (HeroBuff buff in targetHero.BuffList_Negative) {
                amount = buff.AlterDamage(amount, sourceHero, spellFamily, buffFamily);
            }
            foreach (HeroBuff buff in targetHero.BuffList_Positive) {
                amount = buff.AlterDamage(amount, sourceHero, spellFamily, buffFamily);
            }

            //CRIT CHANCE:
            bool isCriticalHit = false;
            // The int overload of Random.Range excludes 100, so the roll lies in 0..99 and Luck
            // works as a percentage.
            float chance = UnityEngine.Random.Range(0, 100);
            if (chance < sourceHero.Luck) {
                isCriticalHit = true;
                // The crit doubles the amount after the buffs have altered it.
                amount *= 2;
            }
            // The spell and buff effects are independent, so both, one or neither may play. Both
            // show the final amount.
            if (spellFamily != PrefabManager.SPELL_FAMILY.NONE) {
                this.RpcShowSpellEffect(amount, source, target, spellFamily, isCriticalHit); //spell and damage numbers
            }
            if (buffFamily != HeroBuff.BUFF_FAMILY.NONE) {
                this.RpcShowBuffEffect(amount, source, target, buffFamily);
            }
            // Writing through NetworkHealth runs the hook on a host and syncs to clients, where
            // OnHealthChanged clamps at 0 and calls Dead.
            targetHero.NetworkHealth = targetHero.Health - amount;
        }
	}

    [Command]
    public void CmdTakeDamageToAll(int amount, NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_FAMILY buffFamily, bool damageBottomTeam) { //na kazdeho v team      
        // A copy of the team list is iterated, so the loop is not disturbed if the list changes
        // while damage resolves.
        List<HeroCard> TeamCards = new List<HeroCard>(CombatManager.instance.GetTeamHeroScripts(damageBottomTeam));
        foreach (HeroCard hero in TeamCards) {
            if (TeamCards != null && hero != null) {
                this.CmdTakeDamage(amount, source, hero.netId, spellFamily, buffFamily);
            }
        }
    }
    /// <summary>
    /// Lowers the target's Defense by amount through the target's own setter command. Example:
    /// Defense 10 and amount 2 give 8.
    /// </summary>
    [Command]
    public void CmdTakeDefense(int amount, NetworkInstanceId target) { // Defence ignorace

        HeroCard targetHero = NetworkServer.objects[target].gameObject.GetComponent<HeroCard>();
        targetHero.CmdSetDefense(targetHero.Defense - amount);

    }
    /// <summary>
    /// Picks one index uniformly from the chosen team and hits that card through CmdTakeDamage.
    /// </summary>
    [Command]
    public void CmdTakeDamageToRandomEnemy(int amount, NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_FAMILY buffFamily, bool bottomTeam) { //na randomneho v team
        int i = UnityEngine.Random.Range(0, CombatManager.instance.GetTeamHeroScripts(bottomTeam).Count);
        this.CmdTakeDamage(amount, source, CombatManager.instance.GetTeamHeroScripts(bottomTeam)[i].netId, spellFamily, buffFamily);
    }
    [Command]
    public void CmdDestroyPositiveBuffToRandomHero(NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, bool bottomTeam) {
        // Picks one card of the chosen team uniformly, and CmdDestroyRandomBuff then removes one
        // of its positive buffs.
        int i = UnityEngine.Random.Range(0, CombatManager.instance.GetTeamHeroScripts(bottomTeam).Count);
        this.CmdDestroyRandomBuff(source, CombatManager.instance.GetTeamHeroScripts(bottomTeam)[i].netId, spellFamily, true);
    }

    /// <summary>
    /// Removes one random buff of the chosen polarity from the target if it has any. The spell
    /// effect plays even when the list was empty, with 0 as its amount.
    /// </summary>
    [Command]
    public void CmdDestroyRandomBuff(NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily, bool isPositiveEffect) {
        HeroCard targetHero = NetworkServer.objects[target].gameObject.GetComponent<HeroCard>();

        List<HeroBuff> buffList = null;
        if (isPositiveEffect == true) {
            buffList = targetHero.BuffList_Positive;
        } else {
            buffList = targetHero.BuffList_Negative;
        }

        if (buffList.Count > 0) {
            // The int overload excludes Count, so every buff in the list has the same chance.
            int i = UnityEngine.Random.Range(0, buffList.Count);
            buffList[i].Dead();
        }

        if (spellFamily != PrefabManager.SPELL_FAMILY.NONE) {
            this.RpcShowSpellEffect(0, source, target, spellFamily, false); //spell and no damage numbers
        }
    }
    /// <summary>
    /// Removes the first buff of that type, searching the positive list first. A missing buff is
    /// skipped, but the spell effect still plays.
    /// </summary>
    [Command]
    public void CmdDestroyBuff(NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_TYPE buffType) {
        HeroCard targetHero = NetworkServer.objects[target].gameObject.GetComponent<HeroCard>();
        if (targetHero.GetBuff(buffType) != null) {
            targetHero.GetBuff(buffType).Dead();
        }
        if (spellFamily != PrefabManager.SPELL_FAMILY.NONE) {
            this.RpcShowSpellEffect(0, source, target, spellFamily, false); //spell and no damage numbers
        }
    }
    #endregion

    #region Buffs
    /// <summary>
    /// Resolves a heal on the server. Buffs alter it, negative list first, then a Luck crit doubles
    /// it, then it is cut to the missing health. Example: at 90 of 100 health, a heal of 25 becomes
    /// 10, and 10 is also the number shown.
    /// </summary>
    [Command]
	public void CmdHeal (int amount ,  NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily) {
        if (isServer == true) {
            HeroCard sourceHero = NetworkServer.objects[source].gameObject.GetComponent<HeroCard>();
            HeroCard targetHero = NetworkServer.objects[target].gameObject.GetComponent<HeroCard>();

            foreach (HeroBuff buff in targetHero.BuffList_Negative) {
                amount = buff.AlterHealing(amount);
            }

            foreach (HeroBuff buff in targetHero.BuffList_Positive) {
                amount = buff.AlterHealing(amount);
            }

            //CRIT CHANCE:
            bool isCriticalHit = false;
            float chance = UnityEngine.Random.Range(0, 100);
            if (chance < sourceHero.Luck) {
                isCriticalHit = true;
                amount *= 2;
            }
            // The clamp comes after the crit, so a crit near full health still shows only the
            // missing amount.
            if (targetHero.Health + amount > targetHero.HealthMax) {
                amount = targetHero.HealthMax - targetHero.Health;
            }
            this.RpcShowSpellEffect(amount, source, target, spellFamily, isCriticalHit);
            targetHero.NetworkHealth = targetHero.Health + amount;
        }
	}
    /// <summary>
    /// Heals every non-null card of the chosen team, each with its own crit roll and effect.
    /// </summary>
    [Command]
    public void CmdHealAll(int amount, NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, bool healBottomTeam) { //na kazdeho v team
        if (isServer == true) {
            Debug.Log("CombatManager.instance.GetTeamHeroScripts(true):" + CombatManager.instance.GetTeamHeroScripts(healBottomTeam).Count);
            foreach (HeroCard hero in CombatManager.instance.GetTeamHeroScripts(healBottomTeam)) {
                if (hero != null) {
                    this.CmdHeal(amount, source, hero.netId, spellFamily);
                }
            }
        }
    }

    /// <summary>
    /// Plays the spell effect first, then asks the local player's HeroStatus to spawn the buff on
    /// the target with the source card's SpellPower. No buff is made unless the source resolves to
    /// a HeroCard.
    /// </summary>
    [Command]
	public void CmdBuff (NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_TYPE buffType) {

        if (isServer == true) {
            if (spellFamily != PrefabManager.SPELL_FAMILY.NONE) {
                this.RpcShowSpellEffect(0, source, target, spellFamily, false); //spell and without damage numbers
            }

            if (NetworkServer.objects[source] != null && NetworkServer.objects[source].gameObject != null && NetworkServer.objects[source].gameObject.GetComponent<HeroCard>() != null) {
                HeroCard sourceHero = NetworkServer.objects[source].gameObject.GetComponent<HeroCard>();
                // The buff is created through PrefabManager's MyHeroStatus, whichever card this
                // command runs on.
                PrefabManager.instance.MyHeroStatus.CmdSpawnBuff(sourceHero.SpellPower, target, buffType);
            }
        }
	}

    /// <summary>
    /// Buffs each non-null card of the chosen team through CmdBuff, so each gets its own effect and
    /// buff.
    /// </summary>
    [Command]
    public void CmdBuffAll(NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_TYPE buffType, bool bottomTeam) {
        if (isServer == true) {
            Debug.Log("CombatManager.instance.GetTeamHeroScripts(true):" + CombatManager.instance.GetTeamHeroScripts(true).Count);
            foreach (HeroCard hero in CombatManager.instance.GetTeamHeroScripts(bottomTeam)) {
                if (hero != null) {
                    this.CmdBuff(source, hero.netId, spellFamily, buffType);
                }
            }
        }
    }
	#endregion

	#region RPC
	/// <summary>
	/// Sent to every client. Only the client holding authority over this card, and only when target
	/// is this card's id, adds a mana token to its bank.
	/// </summary>
	[ClientRpc]
    public void RpcGiveManaToken(NetworkInstanceId target) {
        if (ClientScene.objects.ContainsKey(target) == true && ClientScene.objects[target] != null && ClientScene.objects[target].netId == this.netId && ClientScene.objects[target].hasAuthority == true) {
            CombatManager.instance.AddTokenToBank(true, false);
        }
    }

    /// <summary>
    /// Both ids must be known on this client. Otherwise the effect is skipped without an error.
    /// </summary>
    [ClientRpc]
	private void RpcShowSpellEffect (float amount, NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellType, bool isCriticalHit){
        if (ClientScene.objects.ContainsKey(source) == true && ClientScene.objects.ContainsKey(target) == true && ClientScene.objects[source] != null && ClientScene.objects[target] != null) {
            CombatManager.instance.CreateSpellEffect(ClientScene.objects[source].gameObject.GetComponent<HeroCard>().gameObject, ClientScene.objects[target].gameObject, spellType, amount, isCriticalHit);
        }
    }
    [ClientRpc]
    private void RpcShowBuffEffect(float amount, NetworkInstanceId source, NetworkInstanceId target, HeroBuff.BUFF_FAMILY buffType) {
        if (ClientScene.objects.ContainsKey(source) == true && ClientScene.objects.ContainsKey(target) == true && ClientScene.objects[source] != null && ClientScene.objects[target] != null) {
            CombatManager.instance.CreateBuffEffect(ClientScene.objects[source].gameObject.GetComponent<HeroCard>().gameObject, ClientScene.objects[target].gameObject, buffType, amount);
        }
    }
    /// <summary>
    /// Only logs, and only on the owning client.
    /// </summary>
    [ClientRpc]
    public void RpcBuffEnded(HeroBuff.BUFF_TYPE buffType) {

        if (this.hasAuthority == true) {
            Debug.Log("AAAAA skoncil mi buff :(");

        }
    }
	/// <summary>
	/// Each client ends its battle with the given result.
	/// </summary>
	[ClientRpc]
	public void RpcGameOver(bool Victory){
        if(Victory == true) {
            Debug.Log("Vyhrali sme!");
            CombatManager.instance.EndBattle(true);
        } else {
            Debug.Log("Prohrali sme!");
            CombatManager.instance.EndBattle(false);
        }
	}
    /// <summary>
    /// Receiving clients mark the matching boss banner as killed. A non-boss id does nothing.
    /// </summary>
    [ClientRpc]
    public void RpcBossDead(int bossID) { //v multiplayeri to prebehne serverovo
        if (bossID == (int)PrefabManager.HERO_TYPE.BOSS_1_NORMAL) {
            GUIManagerCM.instance.MultiplayerWindow.Boss_1_Normal_Banner.SaveBossKilled();
        }
        else if (bossID == (int)PrefabManager.HERO_TYPE.BOSS_1_MEDIUM) {
            GUIManagerCM.instance.MultiplayerWindow.Boss_1_Medium_Banner.SaveBossKilled();
        }
        else if (bossID == (int)PrefabManager.HERO_TYPE.BOSS_1_HARD) {
            GUIManagerCM.instance.MultiplayerWindow.Boss_1_Hard_Banner.SaveBossKilled();
        }
    }
	#endregion

	#region Appearance
	/// <summary>
	/// Rebuilds the doll for HeroType. It destroys the old one, instantiates the matching prefab at
	/// scale 40 and 60 units below the card center, hides it, and lets EverythingLoaded decide
	/// whether to show it.
	/// </summary>
	void SetupPortrait(){
		if (HeroDoll != null) {
			Destroy (HeroDoll);
		}

		switch ((PrefabManager.HERO_TYPE) HeroType) {
		case PrefabManager.HERO_TYPE.MAGE:
			GameObject newMage = Instantiate(PrefabManager.instance.MageCharacter_Prefab);
                // The player classes go under the card back. Every other type is parented to the
                // card root.
                newMage.transform.SetParent(this.Card_Back_GO.transform);
                newMage.transform.localScale = new Vector3(40, 40, 1);
                newMage.transform.localPosition = new Vector3(0, 0-60, 0);
			HeroDoll = newMage;
			break;

		case PrefabManager.HERO_TYPE.WARRIOR:
			GameObject newWarrior = Instantiate(PrefabManager.instance.WarriorCharacter_Prefab);
                newWarrior.transform.SetParent(this.Card_Back_GO.transform);
                newWarrior.transform.localScale = new Vector3(40, 40, 1);
                newWarrior.transform.localPosition = new Vector3(0, 0 - 60, 0);
			HeroDoll = newWarrior;
			break;

		case PrefabManager.HERO_TYPE.PRIEST:
			GameObject newPriest = Instantiate(PrefabManager.instance.PriestCharacter_Prefab);
                newPriest.transform.SetParent(this.Card_Back_GO.transform);
                newPriest.transform.localScale = new Vector3(40, 40, 1);
                newPriest.transform.localPosition = new Vector3(0, 0 - 60, 0);
			HeroDoll = newPriest;
			break;

		case PrefabManager.HERO_TYPE.SKELETON:
			GameObject newSkeleton = Instantiate(PrefabManager.instance.SkeletonCharacter_Prefab);
			newSkeleton.transform.SetParent (this.gameObject.transform);
			newSkeleton.transform.localScale = new Vector3 (40, 40, 1);
			newSkeleton.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = newSkeleton;
			break;

		case PrefabManager.HERO_TYPE.OGRE:
				GameObject newOgre = Instantiate(PrefabManager.instance.OgreCharacter_Prefab);
				newOgre.transform.SetParent (this.gameObject.transform);
				newOgre.transform.localScale = new Vector3 (40, 40, 1);
				newOgre.transform.localPosition = new Vector3 (0, 0-60, 0);
				HeroDoll = newOgre;
				break;

		case PrefabManager.HERO_TYPE.OGRE_BERSERKER:
			GameObject ogreBerserker = Instantiate(PrefabManager.instance.OgreBerserkerCharacter_Prefab);
			ogreBerserker.transform.SetParent (this.gameObject.transform);
			ogreBerserker.transform.localScale = new Vector3 (40, 40, 1);
			ogreBerserker.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = ogreBerserker;
			break;

		case PrefabManager.HERO_TYPE.SKELETON_WARRIOR:
			GameObject skeletonWarrior = Instantiate(PrefabManager.instance.SkeletonWarriorCharacter_Prefab);
			skeletonWarrior.transform.SetParent (this.gameObject.transform);
			skeletonWarrior.transform.localScale = new Vector3 (40, 40, 1);
			skeletonWarrior.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = skeletonWarrior;
			break;

		case PrefabManager.HERO_TYPE.SKELETON_MAGE:
			GameObject ogreMage = Instantiate(PrefabManager.instance.SkeletonMageCharacter_Prefab);
			ogreMage.transform.SetParent (this.gameObject.transform);
			ogreMage.transform.localScale = new Vector3 (40, 40, 1);
			ogreMage.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = ogreMage;
			break;

		case PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH:
			GameObject deathKnight = Instantiate(PrefabManager.instance.DeathknightCharacter_Prefab);
			deathKnight.transform.SetParent (this.gameObject.transform);
			deathKnight.transform.localScale = new Vector3 (40, 40, 1);
			deathKnight.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = deathKnight;
			break;

		case PrefabManager.HERO_TYPE.OGRE_BUTCHER:
			GameObject ogreButcher = Instantiate(PrefabManager.instance.OgreButcherCharacter_Prefab);
			ogreButcher.transform.SetParent (this.gameObject.transform);
			ogreButcher.transform.localScale = new Vector3 (40, 40, 1);
			ogreButcher.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = ogreButcher;
			break;

		case PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE:
			GameObject skeletonArchmage = Instantiate(PrefabManager.instance.SkeletonArchmageCharacter_Prefab);
			skeletonArchmage.transform.SetParent (this.gameObject.transform);
			skeletonArchmage.transform.localScale = new Vector3 (40, 40, 1);
			skeletonArchmage.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = skeletonArchmage;
			break;

		case PrefabManager.HERO_TYPE.SKELETON_WARLORD:
			GameObject skeletonWarlord = Instantiate(PrefabManager.instance.SkeletonWarlordCharacter_Prefab);
			skeletonWarlord.transform.SetParent (this.gameObject.transform);
			skeletonWarlord.transform.localScale = new Vector3 (40, 40, 1);
			skeletonWarlord.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = skeletonWarlord;
			break;

		case PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD:
			GameObject knightDeathLord = Instantiate(PrefabManager.instance.KnightDeathLordCharacter_Prefab);
			knightDeathLord.transform.SetParent (this.gameObject.transform);
			knightDeathLord.transform.localScale = new Vector3 (40, 40, 1);
			knightDeathLord.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = knightDeathLord;
			break;

		case PrefabManager.HERO_TYPE.OGRE_OVERLORD:
			GameObject ogreOverseer = Instantiate(PrefabManager.instance.OgreOverseerCharacter_Prefab);
			ogreOverseer.transform.SetParent (this.gameObject.transform);
			ogreOverseer.transform.localScale = new Vector3 (40, 40, 1);
			ogreOverseer.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = ogreOverseer;
			break;

		case PrefabManager.HERO_TYPE.OGRE_EXECUTIONER:
			GameObject ogreExecutioner = Instantiate(PrefabManager.instance.OgreExecutionerCharacter_Prefab);
			ogreExecutioner.transform.SetParent (this.gameObject.transform);
			ogreExecutioner.transform.localScale = new Vector3 (40, 40, 1);
			ogreExecutioner.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = ogreExecutioner;
			break;

		case PrefabManager.HERO_TYPE.SKELETON_NECROMANCER:
			GameObject skeletonNecromancer = Instantiate(PrefabManager.instance.SkeletonNecromancerCharacter_Prefab);
			skeletonNecromancer.transform.SetParent (this.gameObject.transform);
			skeletonNecromancer.transform.localScale = new Vector3 (40, 40, 1);
			skeletonNecromancer.transform.localPosition = new Vector3 (0, 0-60, 0);
			HeroDoll = skeletonNecromancer;
			break;
        case PrefabManager.HERO_TYPE.BOSS_1_NORMAL:
            // Bosses also swap the card back to EliteBack_Sprite.
            this.Back_Image.sprite = this.EliteBack_Sprite;
            GameObject boss1Normal = Instantiate(PrefabManager.instance.Boss1NormalCharacter_Prefab);
            boss1Normal.transform.SetParent(this.gameObject.transform);
            boss1Normal.transform.localScale = new Vector3(40, 40, 1);
            boss1Normal.transform.localPosition = new Vector3(0, 0 - 60, 0);
            HeroDoll = boss1Normal;
            break;
        case PrefabManager.HERO_TYPE.BOSS_1_MEDIUM:
            this.Back_Image.sprite = this.EliteBack_Sprite;
            GameObject boss1Medium = Instantiate(PrefabManager.instance.Boss1MediumCharacter_Prefab);
            boss1Medium.transform.SetParent(this.gameObject.transform);
            boss1Medium.transform.localScale = new Vector3(40, 40, 1);
            boss1Medium.transform.localPosition = new Vector3(0, 0 - 60, 0);
            HeroDoll = boss1Medium;
            break;
        case PrefabManager.HERO_TYPE.BOSS_1_HARD:
            this.Back_Image.sprite = this.EliteBack_Sprite;
            GameObject boss1Hard = Instantiate(PrefabManager.instance.Boss1HardCharacter_Prefab);
            boss1Hard.transform.SetParent(this.gameObject.transform);
            boss1Hard.transform.localScale = new Vector3(40, 40, 1);
            boss1Hard.transform.localPosition = new Vector3(0, 0 - 60, 0);
            HeroDoll = boss1Hard;
            break;
        }

        // Hidden until EverythingLoaded shows it, so a player-class doll does not appear before
        // its equipment is applied.
        this.HeroDoll.gameObject.SetActive(false);
        this.EverythingLoaded();
	}

    #endregion
    #region AI & Buffs
    /// <summary>
    /// One AI turn. It chooses a random ally on its own team and a target on the other team,
    /// preferring the last card found there with any TAUNT-family buff, then picks an action by
    /// HeroType. Each action is sent as a command on PrefabManager.instance.MyHeroCard, the local
    /// player's card, rather than on this card. A dead card skips its action but still reschedules,
    /// and the loop stops only when the object is destroyed, which cancels its Invoke calls.
    /// </summary>
    public void RunAI() { //AI script
        if (this.IsDead == false) {
            HeroCard targetEnemy = null;
            HeroCard randomAlly = null;

            // Nothing happens while GetTeamHeroScripts(false) is empty. Both team lists are
            // checked again before acting.
            if (CombatManager.instance.GetTeamHeroScripts(false).Count > 0) {

                //PAWN IS ALIVE
                if (this.Owner == (int)OWNER.TEAM_BOTTOM) { //DAMAGE HIM!
                    randomAlly = CombatManager.instance.HeroCards_TeamBottom_Script[UnityEngine.Random.Range(0, CombatManager.instance.HeroCards_TeamBottom_Script.Count)];

                    HeroCard taunterCard = null;
                    // Taunt is matched by family, so every taunt tier counts. The last taunter in
                    // list order becomes the target.
                    foreach (HeroCard heroCard in CombatManager.instance.HeroCards_TeamTop_Script) {
                        if (heroCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.TAUNT) == true) {
                            taunterCard = heroCard;
                        }
                    }
                    if (taunterCard != null) {
                        targetEnemy = taunterCard;
                    }
                    else {
                        // Without a taunter, the target is uniform over the other team.
                        targetEnemy = CombatManager.instance.HeroCards_TeamTop_Script[UnityEngine.Random.Range(0, CombatManager.instance.HeroCards_TeamTop_Script.Count)];
                    }
                }
                else if (this.Owner == (int)OWNER.TEAM_TOP) { //DAMAGE PLAYER!
                    randomAlly = CombatManager.instance.HeroCards_TeamTop_Script[UnityEngine.Random.Range(0, CombatManager.instance.HeroCards_TeamTop_Script.Count)];

                    HeroCard taunterCard = null;
                    foreach (HeroCard heroCard in CombatManager.instance.HeroCards_TeamBottom_Script) {
                        if (heroCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.TAUNT) == true) {
                            taunterCard = heroCard;
                        }
                    }
                    if (taunterCard != null) {
                        targetEnemy = taunterCard;
                    }
                    else {
                        targetEnemy = CombatManager.instance.HeroCards_TeamBottom_Script[UnityEngine.Random.Range(0, CombatManager.instance.HeroCards_TeamBottom_Script.Count)];
                    }
                }

                // Actions run only when both picks succeeded and both teams still have cards.
                if (targetEnemy != null && randomAlly != null && CombatManager.instance.HeroCards_TeamBottom_Script.Count > 0 && CombatManager.instance.HeroCards_TeamTop_Script.Count > 0) {
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.SKELETON) {
                        // With int bounds the upper bound is excluded, so space is always 0 and
                        // the skeleton deals 3 every turn.
                        int space = UnityEngine.Random.Range(0, 1); //space = 0 := do stuff

                        // A 10% chance per turn of a speech tooltip, independent of the attack.
                        if (PrefabManager.instance.RollDice(0.1f)) {
                            GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.ENEMY_SKELETON_V1, this.gameObject, 0, 0, false, true);
                        }

                        // do stuff!
                        if (space == 0) {
                            //AXE CONSTRUCTION
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(3, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM       
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.SKELETON_WARRIOR) {
                        // Values 0 to 3. Three turns in four deal 6. One in four deals 8 and
                        // applies BLEED.
                        switch (UnityEngine.Random.Range(0, 4)) { //AXE CONSTRUCTION 
                            case 0:
                            case 1:
                            case 2:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(6, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                                break;
                            case 3:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(8, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.REND, HeroBuff.BUFF_FAMILY.NONE); //REND
                                PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.BLEED); //BLEED
                                break;
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.OGRE) {
                        //OGRE_V1
                        if ((float)Health / (float)HealthMax < 0.2f) {
                            if (PrefabManager.instance.RollDice(0.25f)) { //25% chance que the message.
                                GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.ENEMY_OGRE_V1, this.gameObject, 0, 0, false, true);
                            }
                            else if (PrefabManager.instance.RollDice(0.25f)) {
                                GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.ENEMY_OGRE_CODE, this.gameObject, 0, 0, false, true);
                            }
                        }

                        // RollDice is called before the taunt check. An ogre already taunting
                        // always attacks for 5. One without taunt taunts half the time.
                        if (PrefabManager.instance.RollDice(0.5f) && this.HasBuff(HeroBuff.BUFF_TYPE.TAUNT) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.TAUNT, HeroBuff.BUFF_TYPE.TAUNT); //TAUNT
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(5, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.OGRE_BERSERKER) {
                        // One turn in four deals 10 and heals itself a quarter of HealthMax,
                        // truncated, so 40 maximum health heals 10.
                        switch (UnityEngine.Random.Range(0, 4)) { //AXE CONSTRUCTION 
                            case 0:
                            case 1:
                            case 2:                               
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(8, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                                break;
                            case 3:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(10, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.RAGE_RUSH, HeroBuff.BUFF_FAMILY.NONE); //RAGE RUSH
                                PrefabManager.instance.MyHeroCard.CmdHeal((int)(this.HealthMax * 0.25f), this.netId, this.netId, PrefabManager.SPELL_FAMILY.HEAL); //PASSIVE HEAL

                                break;
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.SKELETON_MAGE) {
                        int space = UnityEngine.Random.Range(0, 3);
                        // A 5% chance per turn once health is below 70%.
                        if (((float)Health / (float)HealthMax < 0.70f) && PrefabManager.instance.RollDice(0.05f)) { //5% chance que the message.
                            GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.SKELETON_MAGE_CODE, this.gameObject, 0, 0, false, true);
                        }

                        // Two thirds of turns firebolt the target for 8. One third heals the
                        // random ally for 10.
                        switch (space) { //AXE CONSTRUCTION 
                            case 0:
                            case 1:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(8, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.FIREBOLT, HeroBuff.BUFF_FAMILY.NONE); //FIREBOLT
                                break;
                            case 2:
                                PrefabManager.instance.MyHeroCard.CmdHeal(10, this.netId, randomAlly.netId, PrefabManager.SPELL_FAMILY.HEAL); //HEAL
                                break;
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH) {
                        // Three equal outcomes: 9 axe damage, 25 mortal strike damage with its
                        // debuff, or spell reflection on itself.
                        switch (UnityEngine.Random.Range(0, 3)) { //AXE CONSTRUCTION
                            case 0:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(9, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                                break;
                            case 1:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(25, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.MORTAL_STRIKE, HeroBuff.BUFF_FAMILY.NONE); //MORTAL_STRIKE
                                PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.MORTAL_STRIKE_RARE); //MORTAL_STRIKE_RARE BUFF
                                break;
                            case 2:
                                PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.SPELL_REFLECTION, HeroBuff.BUFF_TYPE.SPELL_REFLECTION_RARE);
                                break;
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.OGRE_BUTCHER) {
                        // Taunts 65% of turns while it lacks TAUNT_RARE. Otherwise 8% stoneskin,
                        // else 12 damage.
                        if (PrefabManager.instance.RollDice(0.65f) && this.HasBuff(HeroBuff.BUFF_TYPE.TAUNT_RARE) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.TAUNT, HeroBuff.BUFF_TYPE.TAUNT_RARE); //TAUNT_RARE
                        }
                        else if (PrefabManager.instance.RollDice(0.08f)) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.STONESKIN, HeroBuff.BUFF_TYPE.STONESKIN_RARE);
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(12, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE) {
                        // Purify needs both the 15% roll and a buffed target. Otherwise 20% mass
                        // heal, else a 35 fireball plus burn.
                        if (PrefabManager.instance.RollDice(0.15f) && targetEnemy.HasAnyBuff(true) == true) {
                            PrefabManager.instance.MyHeroCard.CmdDestroyRandomBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.PURIFY, true); //PURIFY
                        }
                        else if (PrefabManager.instance.RollDice(0.2f)) {
                            // healBottomTeam false heals the top team, this card's own side.
                            PrefabManager.instance.MyHeroCard.CmdHealAll(25, this.netId, PrefabManager.SPELL_FAMILY.MASS_HEAL, false);
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(35, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.FIREBALL, HeroBuff.BUFF_FAMILY.NONE); //FIREBALL
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.BURN_RARE);
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.OGRE_OVERLORD) {
                        // Taunt first. Failing that, 50% to remove one of its own debuffs when it
                        // has any, then 10% stoneskin, else 18 damage.
                        if (PrefabManager.instance.RollDice(0.7f) && this.HasBuff(HeroBuff.BUFF_TYPE.TAUNT_EPIC) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.TAUNT, HeroBuff.BUFF_TYPE.TAUNT_EPIC); //TAUNT_EPIC
                        }
                        else if (PrefabManager.instance.RollDice(0.5f) && this.HasAnyBuff(false) == true) { // if has debuffs
                            PrefabManager.instance.MyHeroCard.CmdDestroyRandomBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.PURIFY, false); //PURIFY                          
                        }
                        else if (PrefabManager.instance.RollDice(0.1f)) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.STONESKIN, HeroBuff.BUFF_TYPE.STONESKIN_EPIC);
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(18, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD) {
                        // Each 25% roll is tried in turn, and corruption and molten armor only
                        // apply when absent. With neither present, the plain 25 axe hit comes out
                        // about 42% of the time: 0.75 × 0.75 × 0.75.
                        if (PrefabManager.instance.RollDice(0.25f) && targetEnemy.HasBuffFamily(HeroBuff.BUFF_FAMILY.CORRUPTION) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(PrefabManager.instance.MyHeroCard.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.CORRUPTION, HeroBuff.BUFF_TYPE.CORRUPTION_EPIC); //CORRUPTION_EPIC
                        }
                        else if (PrefabManager.instance.RollDice(0.25f) && this.HasBuffFamily(HeroBuff.BUFF_FAMILY.MOLTEN_ARMOR) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.MOLTEN_ARMOR_EPIC); //MOLTEN_ARMOR_EPIC
                        }
                        else if (PrefabManager.instance.RollDice(0.25f)) {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(38, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.MORTAL_STRIKE, HeroBuff.BUFF_FAMILY.NONE); //MORTA_STRIKE_EPIC
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.MORTAL_STRIKE_EPIC);
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(25, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.SKELETON_WARLORD) {
                        // The same split as the skeleton warrior. Three turns in four deal 17. One
                        // in four deals 15 and applies BLEED_EPIC.
                        switch (UnityEngine.Random.Range(0, 4)) { //AXE CONSTRUCTION 
                            case 0:
                            case 1:
                            case 2:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(17, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                                break;
                            case 3:
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(15, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.REND, HeroBuff.BUFF_FAMILY.NONE); //REND
                                PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.BLEED_EPIC);
                                break;
                            case 4:
                                PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.LAST_STAND_EPIC);
                                PrefabManager.instance.MyHeroCard.CmdHeal(30, this.netId, this.netId, PrefabManager.SPELL_FAMILY.HEAL);
                                break;
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.OGRE_EXECUTIONER) {
                        // Without taunt, 75% taunt. Then 8% stoneskin, then 20% serenity if
                        // absent, else an attack chosen by the target's health.
                        if (PrefabManager.instance.RollDice(0.75f) && this.HasBuff(HeroBuff.BUFF_TYPE.TAUNT_LEGENDARY) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.TAUNT, HeroBuff.BUFF_TYPE.TAUNT_LEGENDARY); //TAUNT_LEGENDARY
                        }
                        else if (PrefabManager.instance.RollDice(0.08f)) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.STONESKIN, HeroBuff.BUFF_TYPE.STONESKIN_LEGENDARY);
                        }
                        else if (PrefabManager.instance.RollDice(0.2f) && this.HasBuffFamily(HeroBuff.BUFF_FAMILY.SERENITY) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.SERENITY, HeroBuff.BUFF_TYPE.SERENITY_LEGENDARY); //SERENITY_LEGENDARY
                        }
                        else {
                            // The target's health fraction chooses the hit. Above 25% it is an axe
                            // for 20, and at or below, execute for 40. Example: 20 of 100 is 0.2,
                            // so 40.
                            float step = ((float)targetEnemy.Health) / ((float)targetEnemy.HealthMax);
                            if (step > 0.25f) {
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(20, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE);
                            }
                            else {
                                PrefabManager.instance.MyHeroCard.CmdTakeDamage(40, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.EXECUTE, HeroBuff.BUFF_FAMILY.NONE); //EXECUTE
                            }
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.SKELETON_NECROMANCER) {
                        // Options are tried in order with 15%, 20%, 20% and 20% rolls: purify,
                        // heal plus rejuvenation on an ally, mass heal, then flamestrike and burn
                        // on the whole bottom team. A 45 firebolt is the fallback.
                        if (PrefabManager.instance.RollDice(0.15f) && targetEnemy.HasAnyBuff(true) == true) {
                            PrefabManager.instance.MyHeroCard.CmdDestroyRandomBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.PURIFY, true); //PURIFY
                        }
                        else if (PrefabManager.instance.RollDice(0.2f)) {
                            PrefabManager.instance.MyHeroCard.CmdHeal(20, this.netId, randomAlly.netId, PrefabManager.SPELL_FAMILY.HEAL);
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, randomAlly.netId, PrefabManager.SPELL_FAMILY.REJUVENATION, HeroBuff.BUFF_TYPE.REJUVENATION_LEGENDARY);
                        }
                        else if (PrefabManager.instance.RollDice(0.2f)) {
                            PrefabManager.instance.MyHeroCard.CmdHealAll(60, this.netId, PrefabManager.SPELL_FAMILY.HEAL, false);
                        }
                        else if (PrefabManager.instance.RollDice(0.2f)) {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamageToAll(30, this.netId, PrefabManager.SPELL_FAMILY.FLAMESTRIKE, HeroBuff.BUFF_FAMILY.NONE, true);
                            PrefabManager.instance.MyHeroCard.CmdBuffAll(this.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.BURN_LEGENDARY, true);
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage(45, this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.FIREBOLT, HeroBuff.BUFF_FAMILY.NONE); //FIREBOLT
                        }
                    }
                    
                    // Boss damage is a base value times Dungeon_Boss_Power_Multiplier, truncated
                    // to int, so 35 at 1.5 gives 52. A target with a BLEED-family buff takes a 29
                    // base axe hit instead of 18.
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.BOSS_1_NORMAL) {
                        if (PrefabManager.instance.RollDice(0.1f) && this.HasBuff(HeroBuff.BUFF_TYPE.SPELL_REFLECTION_RARE) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.SPELL_REFLECTION, HeroBuff.BUFF_TYPE.SPELL_REFLECTION_RARE);
                        }
                        else if (PrefabManager.instance.RollDice(0.07f)) {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(35f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.MORTAL_STRIKE, HeroBuff.BUFF_FAMILY.NONE); //MORTAL_STRIKE_RARE
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.MORTAL_STRIKE_RARE);
                        }
                        else if (PrefabManager.instance.RollDice(0.1f)) {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(15f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.REND, HeroBuff.BUFF_FAMILY.NONE); //REND_RARE
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.BLEED_RARE);
                        }
                        else if (PrefabManager.instance.RollDice(0.05f)) {
                            // Corruption goes to the whole bottom team with a purify effect, and a
                            // boss tooltip shows.
                            PrefabManager.instance.MyHeroCard.CmdBuffAll(this.netId, PrefabManager.SPELL_FAMILY.PURIFY, HeroBuff.BUFF_TYPE.CORRUPTION_RARE, true);
                            GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.BOSS_NORMAL_1, this.gameObject, 0, 0, false, true);
                        }
                        else if (targetEnemy.HasBuffFamily(HeroBuff.BUFF_FAMILY.BLEED)) {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(29f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE);
                        }
                         else
                        {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(18f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.BOSS_1_MEDIUM) {
                        // A 4% chance of four timed removals of a positive buff from random bottom
                        // cards, 0.7 seconds apart.
                        if (PrefabManager.instance.RollDice(0.04f)) {
                            PrefabManager.instance.MyHeroCard.ChainRandomHeroDestroyBuff(this.netId, PrefabManager.SPELL_FAMILY.PURIFY, 4, true);
                        }
                        else if (PrefabManager.instance.RollDice(0.07f)) { //HEAL
                            PrefabManager.instance.MyHeroCard.CmdHeal((int)(30f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, randomAlly.netId, PrefabManager.SPELL_FAMILY.HEAL);
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, randomAlly.netId, PrefabManager.SPELL_FAMILY.REJUVENATION, HeroBuff.BUFF_TYPE.REJUVENATION_LEGENDARY);
                        }
                        else if (PrefabManager.instance.RollDice(0.05f)) {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamageToAll((int)(35f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, PrefabManager.SPELL_FAMILY.FLAMESTRIKE, HeroBuff.BUFF_FAMILY.NONE, true);
                        }
                        else if (PrefabManager.instance.RollDice(0.09f)) {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(65f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.FIREBALL, HeroBuff.BUFF_FAMILY.NONE); //FIREBALL
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(35f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.FIREBOLT, HeroBuff.BUFF_FAMILY.NONE); //FIREBOLT
                        }
                    }
                    if (this.HeroType == (int)PrefabManager.HERO_TYPE.BOSS_1_HARD) {
                        // Shadow pain is applied to a target without it. Once the target has it,
                        // half of the remaining turns add a 10 base mind blast and strip 2
                        // Defense.
                        if (PrefabManager.instance.RollDice(0.10f) && targetEnemy.HasBuffFamily(HeroBuff.BUFF_FAMILY.SHADOW_PAIN) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(PrefabManager.instance.MyHeroCard.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.SHADOW_PAIN, HeroBuff.BUFF_TYPE.SHADOW_PAIN_LEGENDARY); //SHADOW_PAIN
                        }
                        else if (PrefabManager.instance.RollDice(0.05f) && this.HasBuffFamily(HeroBuff.BUFF_FAMILY.MOLTEN_ARMOR) == false) {
                            PrefabManager.instance.MyHeroCard.CmdBuff(this.netId, this.netId, PrefabManager.SPELL_FAMILY.NONE, HeroBuff.BUFF_TYPE.MOLTEN_ARMOR_LEGENDARY); //MOLTEN_ARMOR_LEGENDARY
                        }
                        else if (PrefabManager.instance.RollDice(0.50f) && targetEnemy.HasBuffFamily(HeroBuff.BUFF_FAMILY.SHADOW_PAIN) == true) {        
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(10f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.MIND_BLAST, HeroBuff.BUFF_FAMILY.NONE); //MIND_BLAST
                            PrefabManager.instance.MyHeroCard.CmdTakeDefense(2, targetEnemy.netId);
                        }
                        else if (PrefabManager.instance.RollDice(0.07f)) {
                            // Arcane barrage: four 25 base hits on random bottom cards, 0.7
                            // seconds apart, each with its own target.
                            PrefabManager.instance.MyHeroCard.ChainRandomEnemyTakeDamage((int)(25f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, PrefabManager.SPELL_FAMILY.ARCANE_BARRAGE, HeroBuff.BUFF_FAMILY.NONE, 4, true);
                        }
                        else {
                            PrefabManager.instance.MyHeroCard.CmdTakeDamage((int)(45f * PlayerManagerCM.instance.Dungeon_Boss_Power_Multiplier), this.netId, targetEnemy.netId, PrefabManager.SPELL_FAMILY.AXESLAM, HeroBuff.BUFF_FAMILY.NONE); //AXESLAM
                        }
                    }
                    
                }
            }
        }

        //GO AGAIN
        this.StartAIBehavior();
    }
    #endregion

    #region Helper Funtions
	/// <summary>
	/// True if any buff in either list has this family. Both lists are scanned to the end.
	/// </summary>
	public bool HasBuffFamily(HeroBuff.BUFF_FAMILY buffFamily){
		bool success = false;
		foreach(HeroBuff buff in this.BuffList_Positive){
			if(buff.BuffFamily == buffFamily) {
				success = true;
			}
		}

		foreach(HeroBuff buff in this.BuffList_Negative){
			if( buff.BuffFamily == buffFamily) {
				success = true;
			}
		}

        return success;

	}
	/// <summary>
	/// Like HasBuffFamily, but matches the exact type, compared as an int.
	/// </summary>
	public bool HasBuff(HeroBuff.BUFF_TYPE buffType){
		bool success = false;
		foreach(HeroBuff buff in this.BuffList_Positive){
			if(buff.BuffType == (int)buffType) {
				success = true;
			}
		}
		
		foreach(HeroBuff buff in this.BuffList_Negative){
			if( buff.BuffType == (int)buffType) {
				success = true;
			}
		}
		
		return success;
		
	}

    /// <summary>
    /// Only checks whether the chosen list is empty.
    /// </summary>
    public bool HasAnyBuff(bool possitiveBuff) {
        if (possitiveBuff == true) {
            return BuffList_Positive.Count > 0;
        } else {
            return BuffList_Negative.Count > 0;
        }


    }
    /// <summary>
    /// Returns the first buff of the type, searching the positive list first, or null.
    /// </summary>
    public HeroBuff GetBuff(HeroBuff.BUFF_TYPE buffType) {
        foreach (HeroBuff buff in this.BuffList_Positive) {
            if (buff.BuffType == (int)buffType) {
                return buff;
            }
        }

        foreach (HeroBuff buff in this.BuffList_Negative) {
            if (buff.BuffType == (int)buffType) {
                return buff;
            }
        }

        return null;

    }

    /// <summary>
    /// The family version of GetBuff, with the same search order and null when absent.
    /// </summary>
    public HeroBuff GetBuffFamilly(HeroBuff.BUFF_FAMILY buffFamily) {
        foreach (HeroBuff buff in this.BuffList_Positive) {
            if (buff.BuffFamily == buffFamily) {
                return buff;
            }
        }

        foreach (HeroBuff buff in this.BuffList_Negative) {
            if (buff.BuffFamily == buffFamily) {
                return buff;
            }
        }

        return null;

    }

    //TIME CHAIN:
    public void ChainRandomEnemyTakeDamage(int amount, NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_FAMILY buffFamily, int shotsCount, bool bottomTeam) {
        // Starts shotsCount coroutines with delays of 0, 0.7, 1.4 and so on, so four shots land at
        // 0, 0.7, 1.4 and 2.1 seconds. Each shot picks its target when it fires. The coroutines
        // run on this card and stop if it is destroyed or disabled.
        float currentChainTime = 0f;

        for (int i = 0; i < shotsCount; i++) {
            this.StartCoroutine(TakeDamageToRandomEnemy(amount, source, spellFamily, buffFamily, currentChainTime, bottomTeam));
            currentChainTime += 0.7f;
        }
    }
    /// <summary>
    /// The same timing for buff removals. Each shot removes one positive buff from a random card of
    /// the chosen team.
    /// </summary>
    public void ChainRandomHeroDestroyBuff(NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, int shotsCount, bool bottomTeam) {
        float currentChainTime = 0f;

        for (int i = 0; i < shotsCount; i++) {
            this.StartCoroutine(DestroyPossitiveBuffRandomHero(source, spellFamily, currentChainTime, bottomTeam));
            currentChainTime += 0.7f;
        }
    }
    public IEnumerator TakeDamageToRandomEnemy(int amount, NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_FAMILY buffFamily, float delayTime, bool bottomTeam) {
        // Waits, then sends the random-damage command on this card.
        yield return new WaitForSeconds(delayTime);
        this.CmdTakeDamageToRandomEnemy(amount, source, spellFamily, buffFamily, bottomTeam);
    }
    public IEnumerator DestroyPossitiveBuffRandomHero(NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, float delayTime, bool bottomTeam) {
        yield return new WaitForSeconds(delayTime);
        // Waits, then sends the command through the local player's card, not this one.
        PrefabManager.instance.MyHeroCard.CmdDestroyPositiveBuffToRandomHero(source, spellFamily, bottomTeam);
    }

    /// <summary>
    /// Friendly or enemy comes from which team list holds this card. Mage, warrior and priest count
    /// as heroes and every other type as a minion. A card in neither list logs a warning and
    /// returns UNKNOWN.
    /// </summary>
    public PrefabManager.HERO_RELATIONSHIP GetHeroRelationship() {
        PrefabManager.HERO_TYPE yourType = (PrefabManager.HERO_TYPE)HeroType;
        if(CombatManager.instance.HeroCards_TeamBottom_Script.Contains(this) == true) {

            if (yourType == PrefabManager.HERO_TYPE.WARRIOR || yourType == PrefabManager.HERO_TYPE.PRIEST || yourType == PrefabManager.HERO_TYPE.MAGE) {
                return PrefabManager.HERO_RELATIONSHIP.FRIENDLY_HERO;
            } else {
                return PrefabManager.HERO_RELATIONSHIP.FRIENDLY_MINION;
            }
        }
        else if (CombatManager.instance.HeroCards_TeamTop_Script.Contains(this) == true) {
            if (yourType == PrefabManager.HERO_TYPE.WARRIOR || yourType == PrefabManager.HERO_TYPE.PRIEST || yourType == PrefabManager.HERO_TYPE.MAGE) {
                return PrefabManager.HERO_RELATIONSHIP.ENEMY_HERO;
            } else {
                return PrefabManager.HERO_RELATIONSHIP.ENEMY_MINION;
            }
        }

        Debug.LogWarning("JAKTOZE NEPATRI SPODNIMU NEBO HORNIMU TEAMU?!!!!");
        return PrefabManager.HERO_RELATIONSHIP.UNKNOWN;
    }

    #endregion

    #region UNET
    /// <summary>
    /// The weaver's members that the decompiled files call, in the form HeroBuff has. On a host a setter runs the
    /// hook first, under syncVarHookGuard, so that a nested assignment to this card only stores; SetSyncVar then
    /// stores the assigned value. Dirty bits follow the order the SyncVars are declared in.
    /// </summary>
    public string NetworkPlayfabID
    {
        get { return PlayfabID; }
        [param: In]
        set
        {
            string newValue = value;
            ref string field = ref PlayfabID;
            uint dirtyBit = 1u;
            // With a local client, the hook runs here before SetSyncVar stores the value. With no
            // local client, only the field and the dirty bit change.
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnPlayfabIDChanged(value);
                base.syncVarHookGuard = false;
            }
            // SetSyncVar stores the value and marks bit 1, so the next update sends PlayfabID.
            base.SetSyncVar<string>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkHeroType
    {
        get { return HeroType; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref HeroType;
            uint dirtyBit = 2u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnHeroTypeChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkManaMax
    {
        get { return ManaMax; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref ManaMax;
            uint dirtyBit = 4u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnMaxManaChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkHealthMax
    {
        get { return HealthMax; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref HealthMax;
            uint dirtyBit = 8u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnHealthMaxChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkHealth
    {
        get { return Health; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref Health;
            // Bit 16 comes after HealthMax's bit 8, so an update carrying both applies the maximum
            // first.
            uint dirtyBit = 16u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                // On a host, server-side damage is clamped here and Dead runs here.
                OnHealthChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkSpellPower
    {
        get { return SpellPower; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref SpellPower;
            uint dirtyBit = 32u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnSpellPowerChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public float NetworkLuck
    {
        get { return Luck; }
        [param: In]
        set
        {
            float newValue = value;
            ref float field = ref Luck;
            uint dirtyBit = 64u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnLuckChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<float>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkDefense
    {
        get { return Defense; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref Defense;
            uint dirtyBit = 128u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnDefenseChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public float NetworkSpeed
    {
        get { return Speed; }
        [param: In]
        set
        {
            float newValue = value;
            ref float field = ref Speed;
            uint dirtyBit = 256u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnSpeedChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<float>(newValue, ref field, dirtyBit);
        }
    }

    public string NetworkHero_Name
    {
        get { return Hero_Name; }
        [param: In]
        set
        {
            string newValue = value;
            ref string field = ref Hero_Name;
            uint dirtyBit = 512u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnNameChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<string>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkOwner
    {
        get { return Owner; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref Owner;
            // Bit 1024 belongs to the last of the eleven SyncVars.
            uint dirtyBit = 1024u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnOwnerChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    /// <summary>
    /// On the host a command runs on the server at once. There is no remote server, so without a running server
    /// the call is dropped with an error.
    /// </summary>
    public void CallCmdBuff(NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_TYPE buffType)
    {
        // Without a server, the call logs an error and the command body never runs.
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdBuff called without a server.");
            return;
        }
        CmdBuff(source, target, spellFamily, buffType);
    }

    public void CallCmdBuffAll(NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_TYPE buffType, bool bottomTeam)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdBuffAll called without a server.");
            return;
        }
        CmdBuffAll(source, spellFamily, buffType, bottomTeam);
    }

    public void CallCmdDestroyRandomBuff(NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily, bool isPositiveEffect)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdDestroyRandomBuff called without a server.");
            return;
        }
        CmdDestroyRandomBuff(source, target, spellFamily, isPositiveEffect);
    }

    public void CallCmdEmote(NetworkInstanceId source, int emoteNum)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdEmote called without a server.");
            return;
        }
        CmdEmote(source, emoteNum);
    }

    public void CallCmdHeal(int amount, NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdHeal called without a server.");
            return;
        }
        CmdHeal(amount, source, target, spellFamily);
    }

    public void CallCmdHealAll(int amount, NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, bool healBottomTeam)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdHealAll called without a server.");
            return;
        }
        CmdHealAll(amount, source, spellFamily, healBottomTeam);
    }

    /// <summary>
    /// On a host, a spawn request reaches CmdSpawnEnemy directly.
    /// </summary>
    public void CallCmdSpawnEnemy(PrefabManager.HERO_TYPE heroType)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdSpawnEnemy called without a server.");
            return;
        }
        CmdSpawnEnemy(heroType);
    }

    public void CallCmdTakeDamage(int amount, NetworkInstanceId source, NetworkInstanceId target, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_FAMILY buffFamily)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdTakeDamage called without a server.");
            return;
        }
        CmdTakeDamage(amount, source, target, spellFamily, buffFamily);
    }

    public void CallCmdTakeDamageToAll(int amount, NetworkInstanceId source, PrefabManager.SPELL_FAMILY spellFamily, HeroBuff.BUFF_FAMILY buffFamily, bool damageBottomTeam)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdTakeDamageToAll called without a server.");
            return;
        }
        CmdTakeDamageToAll(amount, source, spellFamily, buffFamily, damageBottomTeam);
    }

    /// <summary>
    /// Defense reductions follow the same rule: they run only where a server is active.
    /// </summary>
    public void CallCmdTakeDefense(int amount, NetworkInstanceId target)
    {
        if (!base.isServer)
        {
            Debug.LogError("Command function CmdTakeDefense called without a server.");
            return;
        }
        CmdTakeDefense(amount, target);
    }

    /// <summary>
    /// A client RPC is sent only by a running server. On the host it reaches the local client, the only one, at once.
    /// </summary>
    public void CallRpcBuffEnded(HeroBuff.BUFF_TYPE buffType)
    {
        // Only an active server may send an RPC. A plain client logs an error and drops it.
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcBuffEnded called on client.");
            return;
        }
        RpcBuffEnded(buffType);
    }

    public void CallRpcGameOver(bool Victory)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcGameOver called on client.");
            return;
        }
        RpcGameOver(Victory);
    }

    public void CallRpcGiveManaToken(NetworkInstanceId target)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcGiveManaToken called on client.");
            return;
        }
        RpcGiveManaToken(target);
    }
    #endregion
}
