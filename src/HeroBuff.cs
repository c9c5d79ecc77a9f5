/*
 * Runs one buff or debuff attached to a hero card over the network, with its numbers loaded from
 * the Google2u Buffs table by type name. The server fills the table data and computes the synced
 * total duration and power in OnStartServer. Each peer's SyncVar hooks then set four loaded flags,
 * and EverythingLoaded runs once all four are set. It places the icon under the owner's buff or
 * debuff list, ends any buff of the same family, changes the owner's stats on the server and
 * starts a one-second countdown. Every tick may apply a periodic effect, and at zero Dead reverses
 * the stat change and destroys the object; OnNetworkDestroy then removes it from the owner's lists
 * on each peer.
 */
using UnityEngine;
using System.Collections;
using Google2u;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine.Networking;

/// <summary>
/// A NetworkBehaviour that every peer keeps in step through four SyncVars: owner id, buff type,
/// total duration and total power. Stat changes, periodic damage or healing and ending the buff
/// happen only where isServer is true.
/// </summary>
public class HeroBuff : NetworkBehaviour
{
	#region Definition

	/// <summary>
	/// Each effect takes a block of five consecutive values: the base value, then UNCOMMON, RARE,
	/// EPIC and LEGENDARY. Member names must match Google2u.Buffs.rowIds names, because
	/// FillDataFromGoogleFU parses the row id from the name of the value cast from BuffType.
	/// </summary>
	public enum BUFF_TYPE
	{
        NONE =   -1,
        TAUNT = 0,
        TAUNT_UNCOMMON =   1,
        TAUNT_RARE =    2,
        TAUNT_EPIC =    3,
        TAUNT_LEGENDARY =  4,
        SPELL_REFLECTION =   5,
        SPELL_REFLECTION_UNCOMMON =   6,
        SPELL_REFLECTION_RARE =    7,
        SPELL_REFLECTION_EPIC =    8,
        SPELL_REFLECTION_LEGENDARY =    9,
        LAST_STAND = 10,
        LAST_STAND_UNCOMMON =   11,
        LAST_STAND_RARE =    12,
        LAST_STAND_EPIC =    13,
        LAST_STAND_LEGENDARY =    14,
        BLEED = 15,
        BLEED_UNCOMMON =   16,
        BLEED_RARE =    17,
        BLEED_EPIC =    18,
        BLEED_LEGENDARY =    19,
        STONESKIN = 20,
        STONESKIN_UNCOMMON =   21,
        STONESKIN_RARE =    22,
        STONESKIN_EPIC =    23,
        STONESKIN_LEGENDARY = 24,
        MORTAL_STRIKE = 25,
        MORTAL_STRIKE_UNCOMMON =   26,
        MORTAL_STRIKE_RARE =   27,
        MORTAL_STRIKE_EPIC =    28,
        MORTAL_STRIKE_LEGENDARY =  29,
        CORRUPTION = 30,
        CORRUPTION_UNCOMMON =   31,
        CORRUPTION_RARE =   32,
        CORRUPTION_EPIC =   33,
        CORRUPTION_LEGENDARY =  34,
        BURN = 35,
        BURN_UNCOMMON =   36,
        BURN_RARE =   37,
        BURN_EPIC =   38,
        BURN_LEGENDARY = 39,
        FREEZE = 40,
        FREEZE_UNCOMMON =   41,
        FREEZE_RARE =    42,
        FREEZE_EPIC =    43,
        FREEZE_LEGENDARY =    44,
        MOLTEN_ARMOR = 45,
        MOLTEN_ARMOR_UNCOMMON =   46,
        MOLTEN_ARMOR_RARE =   47,
        MOLTEN_ARMOR_EPIC =   48,
        MOLTEN_ARMOR_LEGENDARY = 49,
        MANA_SHIELD = 50,
        MANA_SHIELD_UNCOMMON =   51,
        MANA_SHIELD_RARE =    52,
        MANA_SHIELD_EPIC =    53,
        MANA_SHIELD_LEGENDARY =    54,
        /// <summary>
        /// This block is declared before SERENITY but holds the values 75 to 79, so declaration
        /// order is not numeric order; code that casts BuffType relies only on the numbers.
        /// </summary>
        NETHER_SURGE = 75,
        NETHER_SURGE_UNCOMMON =   76,
        NETHER_SURGE_RARE =   77,
        NETHER_SURGE_EPIC =   78,
        NETHER_SURGE_LEGENDARY =    79,

        SERENITY = 55,
        SERENITY_UNCOMMON =   56,
        SERENITY_RARE =   57,
        SERENITY_EPIC =   58,
        SERENITY_LEGENDARY =    59,
        FORTITUDE = 60,
        FORTITUDE_UNCOMMON =   61,
        FORTITUDE_RARE =   62,
        FORTITUDE_EPIC =   63,
        FORTITUDE_LEGENDARY = 64,
        SHADOW_PAIN = 65,
        SHADOW_PAIN_UNCOMMON =   66,
        SHADOW_PAIN_RARE =   67,
        SHADOW_PAIN_EPIC =    68,
        SHADOW_PAIN_LEGENDARY =    69,
        REJUVENATION = 70,
        REJUVENATION_UNCOMMON =   71,
        REJUVENATION_RARE =   72,
        REJUVENATION_EPIC =   73,
        REJUVENATION_LEGENDARY =    74,
        LAY_ON_HANDS = 80,
        LAY_ON_HANDS_UNCOMMON =   81,
        LAY_ON_HANDS_RARE =   82,
        LAY_ON_HANDS_EPIC =   83,
        LAY_ON_HANDS_LEGENDARY = 84,

	}

    /// <summary>
    /// FillDataFromGoogleFU parses the table row's _BuffFamily string into this enum, so the string
    /// must equal a member name. The family decides which existing buff on the owner gets replaced
    /// and which icon StartupBuff shows.
    /// </summary>
    public enum BUFF_FAMILY
    {
        NONE =      -1,
        BURN =   2,
        TAUNT = 3,
        CORRUPTION = 6,
        SPELL_REFLECTION = 8,
        LAST_STAND = 10,
        BLEED = 11,
        STONESKIN = 12,
        MORTAL_STRIKE = 13,
        NETHER_SURGE = 14,
        FREEZE = 16,
        MOLTEN_ARMOR = 17,
        MANA_SHIELD = 19,
        REJUVENATION = 20,
        FORTITUDE = 25,
        SERENITY = 26,
        SHADOW_PAIN = 27,
        LAY_ON_HANDS = 28,
    }
	#endregion

	#region Variables

	#region Static

	#endregion


	#region Public

    /// <summary>
    /// Stays unset until OnOwnerChanged or WaitForOwner finds the spawned object whose net id
    /// equals Owner_netID.
    /// </summary>
    public HeroCard OwnerHeroCard;

    private string buffName;
    private string buffDesc;
    private string tooltip;
    /// <summary>
    /// BasePower and the PowerMultiplier below come from the table row; SetupBuff adds
    /// CasterSpellPower times the multiplier to get the synced BuffPower_Total.
    /// </summary>
    int basePower;
    float powerMultiplier;


    /// <summary>
    /// Decides whether the buff goes into the owner's positive or negative list and under which UI
    /// container. It is read from the table, so it is only valid after FillDataFromGoogleFU.
    /// </summary>
    bool isPossitiveBuff;

    /// <summary>
    /// Set by spell reflection before it calls Dead, so further spell damage passed to AlterDamage
    /// skips the switch and goes to the logging branch.
    /// </summary>
    bool isDead;

    /// <summary>
    /// Holds the amount EverythingLoaded added to or took from the owner's stat on the server. Dead
    /// applies the opposite change from this same field, so nothing may change it between the two
    /// calls.
    /// </summary>
    float GeneralModifier;



    public string BuffName
    {
        get
        {
            return buffName;
        }
        set
        {
            buffName = value;
        }
    }


    public string BuffDesc
    {
        get
        {
            return buffDesc;
        }
        set
        {
            buffDesc = value;
        }
    }


    public string Tooltip
    {
        get
        {
            return tooltip;
        }
        set
        {
            tooltip = value;
        }
    }

    public int BasePower
    {
        get
        {
            return basePower;
        }
        set
        {
            basePower = value;
        }
    }


    public float PowerMultiplier
    {
        get
        {
            return powerMultiplier;
        }
        set
        {
            powerMultiplier = value;
        }
    }


    public bool IsPossitiveBuff
    {
        get
        {
            return isPossitiveBuff;
        }
        set
        {
            isPossitiveBuff = value;
        }
    }

    /// <summary>
    /// SetupBuff reads this during OnStartServer, so a value set after that point does not change
    /// the synced duration or power.
    /// </summary>
    public int CasterSpellPower
    {
        get
        {
            return casterSpellPower;
        }
        set
        {
            casterSpellPower = value;
        }
    }

    /// <summary>
    /// The setter also writes the value into the countdown label, so every tick and the reset in
    /// OnBuffDurationChanged refreshes the UI.
    /// </summary>
    public float BuffTimer
    {
        get
        {
            return buffTimer;
        }
        set
        {
            buffTimer = value;
            BuffTimeRemaining_Text.text = buffTimer + "";
        }
    }

    public int Duration_Max
    {
        get
        {
            return duration_Max;
        }
        set
        {
            duration_Max = value;
        }
    }


    public float DurationMultiplier
    {
        get
        {
            return durationMultiplier;
        }
        set
        {
            durationMultiplier = value;
        }
    }


    /// <summary>
    /// Setting the tick period also clears the tick counter, so ApplyBuffEffect's first effect
    /// comes after FrequencyMax ticks.
    /// </summary>
    public int FrequencyMax
    {
        get
        {
            return frequencyMax;
        }
        set
        {

            frequencyMax = value;
            frequency = 0;
        }
    }

    #region UNET

    
    /// <summary>
    /// The four SyncVars use dirty bits 1, 2, 4 and 8 in declaration order. Their Network-prefixed
    /// setters and OnSerialize/OnDeserialize all rely on that mapping.
    /// </summary>
    [SyncVar(hook = "OnOwnerChanged")]
    public uint Owner_netID;

    [SyncVar(hook = "OnBuffTypeChanged")]
    public int BuffType;

    /// <summary>
    /// Total seconds of the buff, computed once on the server in SetupBuff from the table duration
    /// and the caster's spell power.
    /// </summary>
    [SyncVar(hook = "OnBuffDurationChanged")]
    int BuffDuration_Max;

    /// <summary>
    /// Total strength, read as a percentage by some effects and as a flat amount by others,
    /// depending on the type.
    /// </summary>
    [SyncVar(hook = "OnBuffPowerChanged")]
    int BuffPower_Total;
    #endregion

    int casterSpellPower;
	float buffTimer;
	int duration_Max;
	float durationMultiplier;
	/// <summary>
	/// Counts one-second ticks since the last periodic effect; ApplyBuffEffect resets it to zero
	/// whenever it reaches frequencyMax.
	/// </summary>
	int frequency;
	int frequencyMax;

    /// <summary>
    /// The four flags start false and are set by the matching hooks. AlreadyInitialized makes sure
    /// EverythingLoaded's body runs only once even if a hook fires again later.
    /// </summary>
    bool OwnerLoaded;
    bool TypeLoaded;
    bool TimerLoaded;
    bool PowerLoaded;
    bool AlreadyInitialized;

    Google2u.Buffs.rowIds typeGoogleFu;
    Google2u.BuffsRow dataRow;

    /// <summary>
    /// The row is looked up again on each access, so FillDataFromGoogleFU does one table lookup per
    /// field it reads; typeGoogleFu must be set first.
    /// </summary>
    private BuffsRow DataRow {
        get {
            dataRow = Google2u.Buffs.Instance.GetRow(typeGoogleFu);
            return dataRow;
        }
    }

    BUFF_FAMILY buffFamily;

    public BUFF_FAMILY BuffFamily
    {
        get
        {
            return buffFamily;
        }
        set
        {
            buffFamily = value;
        }
    }

	// Components.

    public Text BuffTimeRemaining_Text;

	// Misc.

    public Image BuffImage_Image;

    public Button Select_Button;
	#endregion


	#endregion

	#region Unity Calls
    #region UNET
    /// <summary>
    /// Owner hook: stores the id through the Network setter and resolves the owner's HeroCard. The
    /// owner's loaded flag is set only once that object exists on this peer.
    /// </summary>
    private void OnOwnerChanged(uint ownerNetID)
    {
        NetworkOwner_netID = ownerNetID;

        // If the owner object is not yet spawned on this peer, the owner is marked as received
        // only once it has been found.
        var player = ClientScene.FindLocalObject(new NetworkInstanceId(Owner_netID));
        // The owner may spawn after this buff, so the lookup is handed to a coroutine that retries
        // instead of failing.
        if (player == null)
        {
            StartCoroutine(WaitForOwner());
            return;
        }
        OwnerHeroCard = ClientScene.FindLocalObject(new NetworkInstanceId(Owner_netID)).GetComponent<HeroCard>();

        OwnerLoaded = true;
        EverythingLoaded();
    }

    /// <summary>
    /// Polls once per frame until the owner object with Owner_netID is present, then finishes the
    /// same steps as OnOwnerChanged. It has no timeout.
    /// </summary>
    private IEnumerator WaitForOwner()
    {
        GameObject player = null;
        while ((player = ClientScene.FindLocalObject(new NetworkInstanceId(Owner_netID))) == null)
            yield return null;
        OwnerHeroCard = player.GetComponent<HeroCard>();
        OwnerLoaded = true;
        EverythingLoaded();
    }

    /// <summary>
    /// Type hook: stores the type and marks it loaded; the table data for it is read later in
    /// EverythingLoaded.
    /// </summary>
    private void OnBuffTypeChanged (int buffTypeID)
    {
        NetworkBuffType = buffTypeID;

        TypeLoaded = true;
        EverythingLoaded();
    }

    /// <summary>
    /// Duration hook: also resets BuffTimer to the full duration, so the countdown starts from the
    /// synced value. For example, table duration 3, multiplier 0.5 and spell power 10 give 3 + 5 =
    /// 8 seconds.
    /// </summary>
    private void OnBuffDurationChanged(int amount)
    {
        NetworkBuffDuration_Max = amount;

        BuffTimer = BuffDuration_Max;
        TimerLoaded = true;
        EverythingLoaded();
    }

    /// <summary>
    /// Power hook: stores the total power that the stat changes, AlterHealing, AlterDamage and
    /// ApplyBuffEffect read.
    /// </summary>
    private void OnBuffPowerChanged(int amount)
    {
        NetworkBuffPower_Total = amount;

        PowerLoaded = true;
        EverythingLoaded();
    }

    /// <summary>
    /// Runs setup once all four SyncVars have arrived. It reloads the table data, moves the icon
    /// under the right list and ends any existing buff of the same family. It then registers this
    /// buff, toggles the list panels, changes the owner's stats on the server, sets the icon and
    /// starts the countdown.
    /// </summary>
    public void EverythingLoaded()
    {
        if (OwnerLoaded && TypeLoaded && TimerLoaded && PowerLoaded && !AlreadyInitialized)
        {

            // Called again here because on a pure client OnStartServer never ran, and
            // IsPossitiveBuff and BuffFamily are needed below.
            FillDataFromGoogleFU();

            if (IsPossitiveBuff)
            {
                base.transform.SetParent(OwnerHeroCard.BuffList_GO.transform);
            }
            else
            {
                base.transform.SetParent(OwnerHeroCard.DebuffList_GO.transform);
            }

            // Resets the local position after reparenting, because SetParent keeps the world
            // position by default.
            base.transform.localPosition = new Vector3(1,1,1);
            

            // Set before the replacement and stat steps, so a hook that fires during them cannot
            // start a second setup.
            AlreadyInitialized = true;


            List<HeroBuff> currList = null;
            if (IsPossitiveBuff)
            {
                currList = OwnerHeroCard.BuffList_Positive;
            }
            else
            {
                currList = OwnerHeroCard.BuffList_Negative;
            }

            // The same-family check runs before this buff is added to the list. The old buff's
            // Dead acts only on the server, so on a client the old buff stays until its network
            // destroy arrives.
            if (OwnerHeroCard.HasBuffFamily(BuffFamily))
            {
                HeroBuff tempBuff = OwnerHeroCard.GetBuffFamilly(BuffFamily);
                if (tempBuff != null)
                {
                    tempBuff.Dead();

                }
               
            }

            currList.Add(this);


            // Each list's parent panel is visible only while that list has entries.
            OwnerHeroCard.BuffList_GO.transform.parent.gameObject.SetActive(OwnerHeroCard.BuffList_Positive.Count != 0);
            OwnerHeroCard.DebuffList_GO.transform.parent.gameObject.SetActive(OwnerHeroCard.BuffList_Negative.Count != 0);

            // Stat changes go through the owner's Network-prefixed setters and happen only on the
            // server; GeneralModifier is therefore set only there.
            if (isServer)
            {
                
                switch ((BUFF_TYPE)BuffType)
                {
                    case BUFF_TYPE.LAST_STAND:
                    case BUFF_TYPE.LAST_STAND_UNCOMMON:
                    case BUFF_TYPE.LAST_STAND_RARE:
                    case BUFF_TYPE.LAST_STAND_EPIC:
                    case BUFF_TYPE.LAST_STAND_LEGENDARY:
                    case BUFF_TYPE.FORTITUDE:
                    case BUFF_TYPE.FORTITUDE_UNCOMMON:
                    case BUFF_TYPE.FORTITUDE_RARE:
                    case BUFF_TYPE.FORTITUDE_EPIC:
                    case BUFF_TYPE.FORTITUDE_LEGENDARY:

                        // Health bonus as a percentage of the current maximum, for example
                        // HealthMax 200 and power 15 give 200 × 0.15 = 30, and the cast truncates
                        // any fraction.
                        GeneralModifier = OwnerHeroCard.HealthMax * ((float)BuffPower_Total / 100);
                         

                        OwnerHeroCard.NetworkHealthMax = OwnerHeroCard.HealthMax + (int)GeneralModifier;
                        break;


                    case BUFF_TYPE.TAUNT:
                    case BUFF_TYPE.TAUNT_UNCOMMON:
                    case BUFF_TYPE.TAUNT_RARE:
                    case BUFF_TYPE.TAUNT_EPIC:
                    case BUFF_TYPE.TAUNT_LEGENDARY:
                    case BUFF_TYPE.STONESKIN:
                    case BUFF_TYPE.STONESKIN_UNCOMMON:
                    case BUFF_TYPE.STONESKIN_RARE:
                    case BUFF_TYPE.STONESKIN_EPIC:
                    case BUFF_TYPE.STONESKIN_LEGENDARY:

                        // Flat defense bonus equal to the total power; Dead takes the same
                        // GeneralModifier back off.
                        GeneralModifier = BuffPower_Total;
                        Debug.Log("Pridano " + GeneralModifier + " Defense");
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + (int)GeneralModifier;
                        break;


                    case BUFF_TYPE.LAY_ON_HANDS:
                    case BUFF_TYPE.LAY_ON_HANDS_UNCOMMON:
                    case BUFF_TYPE.LAY_ON_HANDS_RARE:
                    case BUFF_TYPE.LAY_ON_HANDS_EPIC:
                    case BUFF_TYPE.LAY_ON_HANDS_LEGENDARY:

                        GeneralModifier = BuffPower_Total;
                       
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + (int)GeneralModifier;
                        break;

                    // Corruption and Mortal Strike lower defense by fixed amounts per tier
                    // (1/3/6/9 and 2/4/6/8), and Dead adds the same constants back. Their base
                    // tiers have no case here, so they change no defense.
                    case BUFF_TYPE.CORRUPTION_UNCOMMON:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 1;
                        break;

                    case BUFF_TYPE.CORRUPTION_RARE:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 3;
                        break;

                    case BUFF_TYPE.CORRUPTION_EPIC:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 6;
                        break;

                    case BUFF_TYPE.CORRUPTION_LEGENDARY:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 9;
                        break;




                    case BUFF_TYPE.MORTAL_STRIKE_UNCOMMON:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 2;
                        break;

                    case BUFF_TYPE.MORTAL_STRIKE_RARE:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 4;
                        break;

                    case BUFF_TYPE.MORTAL_STRIKE_EPIC:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 6;
                        break;

                    case BUFF_TYPE.MORTAL_STRIKE_LEGENDARY:
                        OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - 8;
                        break;

                       
                    case BUFF_TYPE.FREEZE:
                    case BUFF_TYPE.FREEZE_UNCOMMON:
                    case BUFF_TYPE.FREEZE_RARE:
                    case BUFF_TYPE.FREEZE_EPIC:
                    case BUFF_TYPE.FREEZE_LEGENDARY:

                        // Power is the share of speed that is kept: Speed 10 and power 30 give a
                        // modifier of 10 × 0.7 = 7, so speed drops to 3. Dead adds the 7 back.
                        GeneralModifier = (OwnerHeroCard.Speed * (1-((float)BuffPower_Total / 100)));

                        OwnerHeroCard.NetworkSpeed = OwnerHeroCard.Speed - GeneralModifier;

                        break;

                    case BUFF_TYPE.NETHER_SURGE:
                    case BUFF_TYPE.NETHER_SURGE_UNCOMMON:
                    case BUFF_TYPE.NETHER_SURGE_RARE:
                    case BUFF_TYPE.NETHER_SURGE_EPIC:
                    case BUFF_TYPE.NETHER_SURGE_LEGENDARY:
         
                        // Power is the new speed as a percentage of the old, and the modifier is
                        // the difference: Speed 4 and power 150 give 6 − 4 = 2. Any difference
                        // above 5 is replaced by 4.75, for example Speed 10 and power 200 give 10,
                        // which becomes 4.75. Power below 100 gives a negative modifier.
                        GeneralModifier = OwnerHeroCard.Speed * ((float)BuffPower_Total / 100) - OwnerHeroCard.Speed;
                        if (GeneralModifier > 5f)
                        {
                            GeneralModifier = 4.75f;
                        }

                        OwnerHeroCard.NetworkSpeed = OwnerHeroCard.Speed + GeneralModifier;
                        Debug.Log("Pridavam Speed k heronovi :" + OwnerHeroCard.Hero_Name + " : " +GeneralModifier);
                        Debug.Log("TAkze total Speed herona :" + OwnerHeroCard.Hero_Name + "  : " + OwnerHeroCard.Speed);
                        break;




                    case BUFF_TYPE.MOLTEN_ARMOR:
                    case BUFF_TYPE.MOLTEN_ARMOR_UNCOMMON:
                    case BUFF_TYPE.MOLTEN_ARMOR_RARE:
                    case BUFF_TYPE.MOLTEN_ARMOR_EPIC:
                    case BUFF_TYPE.MOLTEN_ARMOR_LEGENDARY:
                        // Flat luck bonus equal to the total power, removed again in Dead.
                        GeneralModifier = BuffPower_Total;
                        OwnerHeroCard.NetworkLuck = OwnerHeroCard.Luck + GeneralModifier;
                        break;

                    default:
                        break;


                }


                
            }




            // The icon and taunt handling run on every peer, and the countdown runs on every peer
            // too. Only the server's ApplyBuffEffect and Dead have effects.
            StartupBuff();
            StartCoroutine(DecreseBuffTimer());
        }


    }

    



    /// <summary>
    /// Acts only on the server: reverses the stat change EverythingLoaded made using the same
    /// GeneralModifier, applies Shadow Pain's final hit and tells the owner the buff ended. It then
    /// destroys the object, and each peer then runs OnNetworkDestroy. On a client the call does
    /// nothing.
    /// </summary>
    public void Dead()
    {
        if (isServer)
        {
            switch ((BUFF_TYPE)BuffType)
            {
                case BUFF_TYPE.LAST_STAND:
                case BUFF_TYPE.LAST_STAND_UNCOMMON:
                case BUFF_TYPE.LAST_STAND_RARE:
                case BUFF_TYPE.LAST_STAND_EPIC:
                case BUFF_TYPE.LAST_STAND_LEGENDARY:
                case BUFF_TYPE.FORTITUDE:
                case BUFF_TYPE.FORTITUDE_UNCOMMON:
                case BUFF_TYPE.FORTITUDE_RARE:
                case BUFF_TYPE.FORTITUDE_EPIC:
                case BUFF_TYPE.FORTITUDE_LEGENDARY:

                    
         
                    OwnerHeroCard.NetworkHealthMax = OwnerHeroCard.HealthMax - (int)GeneralModifier;
                    break;


                case BUFF_TYPE.TAUNT:
                case BUFF_TYPE.TAUNT_UNCOMMON:
                case BUFF_TYPE.TAUNT_RARE:
                case BUFF_TYPE.TAUNT_EPIC:
                case BUFF_TYPE.TAUNT_LEGENDARY:

                    // Taunt also turns off the owner's taunt color effect here; StartupBuff turned
                    // it on.
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - (int)GeneralModifier;
                    OwnerHeroCard.TauntColorEffect.enabled = false;
                    break;

                case BUFF_TYPE.STONESKIN:
                case BUFF_TYPE.STONESKIN_UNCOMMON:
                case BUFF_TYPE.STONESKIN_RARE:
                case BUFF_TYPE.STONESKIN_EPIC:
                case BUFF_TYPE.STONESKIN_LEGENDARY:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - (int)GeneralModifier;
                    break;

                case BUFF_TYPE.LAY_ON_HANDS:
                case BUFF_TYPE.LAY_ON_HANDS_UNCOMMON:
                case BUFF_TYPE.LAY_ON_HANDS_RARE:
                case BUFF_TYPE.LAY_ON_HANDS_EPIC:
                case BUFF_TYPE.LAY_ON_HANDS_LEGENDARY:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense - (int)GeneralModifier;
                    break;

                case BUFF_TYPE.CORRUPTION_UNCOMMON:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 1;
                    break;

                case BUFF_TYPE.CORRUPTION_RARE:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 3;
                    break;

                case BUFF_TYPE.CORRUPTION_EPIC:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 6;
                    break;

                case BUFF_TYPE.CORRUPTION_LEGENDARY:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 9;
                    break;




                case BUFF_TYPE.MORTAL_STRIKE_UNCOMMON:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 2;
                    break;

                case BUFF_TYPE.MORTAL_STRIKE_RARE:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 4;
                    break;

                case BUFF_TYPE.MORTAL_STRIKE_EPIC:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 6;
                    break;

                case BUFF_TYPE.MORTAL_STRIKE_LEGENDARY:
                    OwnerHeroCard.NetworkDefense = OwnerHeroCard.Defense + 8;
                    break;



                case BUFF_TYPE.NETHER_SURGE:
                case BUFF_TYPE.NETHER_SURGE_UNCOMMON:
                case BUFF_TYPE.NETHER_SURGE_RARE:
                case BUFF_TYPE.NETHER_SURGE_EPIC:
                case BUFF_TYPE.NETHER_SURGE_LEGENDARY:

                    Debug.Log("ok speed skoncil odebiram heronovi: " + OwnerHeroCard.Hero_Name + " general modifier : " + GeneralModifier);
                    OwnerHeroCard.NetworkSpeed = OwnerHeroCard.Speed - GeneralModifier;
                    break;
                case BUFF_TYPE.MOLTEN_ARMOR:
                case BUFF_TYPE.MOLTEN_ARMOR_UNCOMMON:
                case BUFF_TYPE.MOLTEN_ARMOR_RARE:
                case BUFF_TYPE.MOLTEN_ARMOR_EPIC:
                case BUFF_TYPE.MOLTEN_ARMOR_LEGENDARY:
                    OwnerHeroCard.NetworkLuck = OwnerHeroCard.Luck - GeneralModifier;
                    break;
                
                case BUFF_TYPE.FREEZE:
                case BUFF_TYPE.FREEZE_UNCOMMON:
                case BUFF_TYPE.FREEZE_RARE:
                case BUFF_TYPE.FREEZE_EPIC:
                case BUFF_TYPE.FREEZE_LEGENDARY:
                    OwnerHeroCard.NetworkSpeed = OwnerHeroCard.Speed + GeneralModifier;
                    break;

                // Shadow Pain's final hit grows with tier, 20 for the base tier up to 60 for
                // LEGENDARY. It is tagged with the CORRUPTION family, while its periodic ticks in
                // ApplyBuffEffect use SHADOW_PAIN.
                case BUFF_TYPE.SHADOW_PAIN_LEGENDARY:
                    OwnerHeroCard.CallCmdTakeDamage(60, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.CORRUPTION);
                    break;

                case BUFF_TYPE.SHADOW_PAIN_EPIC:
                    OwnerHeroCard.CallCmdTakeDamage(50, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.CORRUPTION);
                    break;

                case BUFF_TYPE.SHADOW_PAIN_RARE:
                    OwnerHeroCard.CallCmdTakeDamage(40, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.CORRUPTION);
                    break;

                case BUFF_TYPE.SHADOW_PAIN_UNCOMMON:
                    OwnerHeroCard.CallCmdTakeDamage(30, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.CORRUPTION);
                    break;

                case BUFF_TYPE.SHADOW_PAIN:
                    OwnerHeroCard.CallCmdTakeDamage(20, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.CORRUPTION);
                    break;


                default:
                    break;


            }

            // The RPC goes out before Destroy, while the owner still knows which type ended.
            OwnerHeroCard.CallRpcBuffEnded((BUFF_TYPE)BuffType);
			Destroy(base.gameObject);
		}
	}

    /// <summary>
    /// Runs on each peer when the server destroys this object. It removes the buff from the owner's
    /// list and refreshes the list panels. When a Taunt ends on a hero whose Owner is 0, it also
    /// recomputes which top-team heroes can be selected.
    /// </summary>
    public override void OnNetworkDestroy()
    {
        if (OwnerHeroCard != null)
        {
            
            Debug.Log("Tak server znicil BUFF! : " + OwnerHeroCard.Hero_Name);
            base.OnNetworkDestroy();
            if (isPossitiveBuff)
            {
                OwnerHeroCard.BuffList_Positive.Remove(this);
            }
            else
            {
                OwnerHeroCard.BuffList_Negative.Remove(this);
            }
            // First every top-team button is made clickable again, and the loop records the last
            // hero that still has a taunt.
            if (BuffFamily == BUFF_FAMILY.TAUNT && OwnerHeroCard.Owner == 0)
            {
                HeroCard TauntHero = null;
                foreach (HeroCard cHero in CombatManager.instance.HeroCards_TeamTop_Script)
                {
                    if (cHero.HasBuffFamily(BUFF_FAMILY.TAUNT))
                    {
                        TauntHero = cHero;
                    }
                    if (cHero.Select_Button != null)
                    {
                        cHero.Select_Button.interactable = true;
                    }
                }
                
                // If another taunter remains, only taunters stay clickable and the local hero
                // card's selection moves to the taunter found above.
                if (TauntHero != null)
                {
                    foreach (HeroCard cHero in CombatManager.instance.HeroCards_TeamTop_Script)
                    {
                        if (cHero.Select_Button != null)
                        {
                            cHero.Select_Button.interactable = cHero.HasBuffFamily(BUFF_FAMILY.TAUNT);
                        }
                    }
                    PrefabManager.instance.MyHeroCard.SetSelection(TauntHero);
                }
                
            }
            OwnerHeroCard.BuffList_GO.transform.parent.gameObject.SetActive(OwnerHeroCard.BuffList_Positive.Count != 0);
            OwnerHeroCard.DebuffList_GO.transform.parent.gameObject.SetActive(OwnerHeroCard.BuffList_Negative.Count != 0);
        }
    }

    public void OnDestroy()
    {
    }
    #endregion

    /// <summary>
    /// Server-side totals: for example Duration_Max 5, spell power 20 and DurationMultiplier 0.1
    /// give 5 + 2 = 7. BasePower 10 with PowerMultiplier 0.5 gives 10 + 10 = 20. Each product is
    /// truncated before adding. Writing through the Network setters marks the values for syncing,
    /// and on a host they also run the hooks.
    /// </summary>
    void SetupBuff()
    {
        Debug.Log("Jsem server a nastavuju Buff a ownerId je : " + Owner_netID);
        NetworkBuffDuration_Max = Duration_Max + (int)(CasterSpellPower * DurationMultiplier);
        NetworkBuffPower_Total = BasePower + (int)(CasterSpellPower * PowerMultiplier);
        Debug.Log("BuffPower_Total: " + BuffPower_Total);

    }

    /// <summary>
    /// Maps the numeric BuffType to a table row through the enum member's name and copies the row's
    /// fields into this buff. Enum.Parse throws if the name or the family string has no matching
    /// member.
    /// </summary>
    public void FillDataFromGoogleFU()
    {
        //BuffType
        typeGoogleFu = (Google2u.Buffs.rowIds)System.Enum.Parse(typeof(Google2u.Buffs.rowIds), ((BUFF_TYPE)BuffType) + "");
        BasePower = DataRow._BasePower;
        PowerMultiplier = DataRow._PowerMultiplier;
        Duration_Max = DataRow._Duration;
        DurationMultiplier = DataRow._DurationMultiplier;
        // Going through the FrequencyMax setter also resets the tick counter.
        FrequencyMax = DataRow._Freqency;
        IsPossitiveBuff = DataRow._IsPossitiveBuff;
        BuffName = DataRow._Name;  
        BuffDesc = DataRow._Description;
        // Concatenating with an empty string turns a null tooltip into an empty string.
        Tooltip = DataRow._Tooltip + "";
        BuffFamily = (BUFF_FAMILY)System.Enum.Parse(typeof(BUFF_FAMILY), DataRow._BuffFamily);
    }

    /// <summary>
    /// Picks the icon sprite from the family; a family with no case keeps whatever sprite the image
    /// already has. For Taunt it enables the owner's highlight, and if the owner's Owner is 0 it
    /// limits top-team selection to taunters.
    /// </summary>
    void StartupBuff()
    {
        switch (BuffFamily)
        {
            case BUFF_FAMILY.STONESKIN:
                BuffImage_Image.sprite = PrefabManager.instance.Spell_Stoneskin_Sprite;
                break;
            case BUFF_FAMILY.REJUVENATION:
                BuffImage_Image.sprite = PrefabManager.instance.Spell_Rejuvenation_Sprite;
                break;
            case BUFF_FAMILY.CORRUPTION:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_Corruption_Sprite;
                break;
            case BUFF_FAMILY.BURN:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_Burn_Sprite;
                break;
            case BUFF_FAMILY.BLEED:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_Bleed_Sprite;
                break;
            case BUFF_FAMILY.LAST_STAND:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_LastStand_Sprite;
                break;
            case BUFF_FAMILY.MORTAL_STRIKE:
                BuffImage_Image.sprite = PrefabManager.instance.Spell_MortalStrike_Sprite;
                break;
            case BUFF_FAMILY.SPELL_REFLECTION:
                BuffImage_Image.sprite = PrefabManager.instance.Spell_SpellReflect_Sprite;
                break;
            case BUFF_FAMILY.FREEZE:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_Freeze_Sprite;
                break;
            case BUFF_FAMILY.MANA_SHIELD:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_ManaShield_Sprite;
                break;

            case BUFF_FAMILY.MOLTEN_ARMOR:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_MoltenArmor_Sprite;
                break;

            case BUFF_FAMILY.NETHER_SURGE:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_NetherSurge_Sprite;
                break;

            case BUFF_FAMILY.FORTITUDE:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_Fortitude_Sprite;
                break;

            case BUFF_FAMILY.SERENITY:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_Serenity_Sprite;
                break;

            case BUFF_FAMILY.SHADOW_PAIN:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_ShadowPain_Sprite;
                break;

            case BUFF_FAMILY.LAY_ON_HANDS:
                BuffImage_Image.sprite = PrefabManager.instance.Buff_LayOnHands_Sprite;
                break;
            case BUFF_FAMILY.TAUNT:
                BuffImage_Image.sprite = PrefabManager.instance.Spell_Taunt_Sprite;
                OwnerHeroCard.TauntColorEffect.enabled = true;
                if (OwnerHeroCard.Owner == 0)
                {
                    HeroCard TauntHero = null;
                    foreach (HeroCard cHero in CombatManager.instance.HeroCards_TeamTop_Script)
                    {
                        if (cHero.Select_Button != null)
                        {
                            cHero.Select_Button.interactable = cHero.HasBuffFamily(BUFF_FAMILY.TAUNT);
                        }
                        if (cHero.HasBuffFamily(BUFF_FAMILY.TAUNT))
                        {
                            TauntHero = cHero;
                            Debug.Log("Nejaky enemy ma taunt!");
                        }
                    }
                    // If the current selection lacks a taunt, the selection is cancelled and moved
                    // to the last taunter found in the loop above.
                    if (CombatManager.instance.SelectedCard != null)
                    {
                        if (!CombatManager.instance.SelectedCard.HasBuffFamily(BUFF_FAMILY.TAUNT))
                        {
                            PrefabManager.instance.MyHeroCard.CancelSelection();
                            PrefabManager.instance.MyHeroCard.SetSelection(TauntHero);
                        }
                    }
                }
                break;


        }
    }

	void Start()
	{
        
    }
    #endregion

    #region My Calls

    /// <summary>
    /// Each pass waits one second, lowers the timer by one, applies the periodic effect and starts
    /// a new coroutine for the next second. For a duration of 3 there are ticks at 1, 2 and 3
    /// seconds, and the fourth pass sees 0 and calls Dead. A duration of 0 or less calls Dead at
    /// once.
    /// </summary>
    IEnumerator DecreseBuffTimer()
    {
        if (BuffTimer > 0)
        {
            yield return new WaitForSeconds(1);

            BuffTimer = BuffTimer - 1;
            ApplyBuffEffect();
            StartCoroutine(DecreseBuffTimer());
        }
        else
        {
            Dead();
        }


    }

    /// <summary>
    /// Scales healing by this buff's power in percent, truncating: Mortal Strike with power 40
    /// turns 100 into 60, and Serenity with power 25 turns 100 into 125. Other types return the
    /// amount unchanged.
    /// </summary>
    public int AlterHealing(int amount)
    {
        switch ((BUFF_TYPE)BuffType)
        {
            case BUFF_TYPE.MORTAL_STRIKE:
            case BUFF_TYPE.MORTAL_STRIKE_UNCOMMON:
            case BUFF_TYPE.MORTAL_STRIKE_RARE:
            case BUFF_TYPE.MORTAL_STRIKE_EPIC:
            case BUFF_TYPE.MORTAL_STRIKE_LEGENDARY:
                amount = (int)(amount * (1 - ((float)BuffPower_Total / 100)));
               
                break;
            case BUFF_TYPE.SERENITY:
            case BUFF_TYPE.SERENITY_UNCOMMON:
            case BUFF_TYPE.SERENITY_RARE:
            case BUFF_TYPE.SERENITY_EPIC:
            case BUFF_TYPE.SERENITY_LEGENDARY:
                amount = (int)(((float)amount * (1 + ((float)BuffPower_Total / 100))));

                break;

            default:
                break;


        }

        return amount;

    }

    /// <summary>
    /// Only spell damage (spellFamily not NONE) is changed, and only while the buff has not been
    /// marked dead. Spell Reflection sends the full amount back to the attacker through the owner,
    /// with ARCANE_BARRAGE as the spell family. It then returns 0 and ends the buff.
    /// </summary>
    public int AlterDamage(int amount, HeroCard Attacker, PrefabManager.SPELL_FAMILY spellFamily, BUFF_FAMILY buffFamily)
    {
        if (spellFamily != PrefabManager.SPELL_FAMILY.NONE && !isDead)
        {
            switch ((BUFF_TYPE)BuffType)
            {
                case BUFF_TYPE.SPELL_REFLECTION:
                case BUFF_TYPE.SPELL_REFLECTION_UNCOMMON:
                case BUFF_TYPE.SPELL_REFLECTION_RARE:
                case BUFF_TYPE.SPELL_REFLECTION_EPIC:
                case BUFF_TYPE.SPELL_REFLECTION_LEGENDARY:
                    // Marked first so that the reflected hit, or any other spell arriving before
                    // destruction, is not reflected again.
                    isDead = true;
                    Debug.Log("Owener of shield: " + OwnerHeroCard.Hero_Name);
                    Debug.Log("Attacker on the owener of shield: " + Attacker.Hero_Name);
                    Debug.Log("posilam ti z5 damage  " + amount);
                    OwnerHeroCard.CallCmdTakeDamage(amount, OwnerHeroCard.netId, Attacker.netId, PrefabManager.SPELL_FAMILY.ARCANE_BARRAGE, BUFF_FAMILY.NONE);

                    amount = 0;
                    Dead();
                    break;

                case BUFF_TYPE.MANA_SHIELD:
                case BUFF_TYPE.MANA_SHIELD_UNCOMMON:
                case BUFF_TYPE.MANA_SHIELD_RARE:
                case BUFF_TYPE.MANA_SHIELD_EPIC:
                case BUFF_TYPE.MANA_SHIELD_LEGENDARY:
                    // Mana Shield grants the owner a mana token on every spell hit and lowers the
                    // damage by power percent. 100 damage with power 30 gives 70; Math.Round
                    // rounds halves to even, so 2.5 becomes 2.
                    OwnerHeroCard.CallRpcGiveManaToken(OwnerHeroCard.netId);

                    amount = (int)System.Math.Round(amount * (1 - ((float)BuffPower_Total / 100)));
                    Debug.Log("Manashield");
                    Debug.Log("amount: " + amount);
                    Debug.Log("(1-((float)BuffPower_Total/100)): " + (1 - ((float)BuffPower_Total / 100)));
                    break;
                    
            }
        } else
        {
            Debug.Log("Ignoring Damage Done by :" + Attacker.Hero_Name + " " + spellFamily);
        }


        return amount;
    }


    /// <summary>
    /// Server only: counts seconds and fires the periodic effect every FrequencyMax-th tick. For
    /// example, FrequencyMax 2 over a 5-second buff fires at seconds 2 and 4. The counter only
    /// grows from 1 upward, so a FrequencyMax of 0 or less never matches.
    /// </summary>
    public void ApplyBuffEffect()
    {
            if (isServer)
            {
            frequency++;
            if (frequency == frequencyMax)
            {
               
                switch ((BUFF_TYPE)BuffType)
                {
                    case BUFF_TYPE.REJUVENATION:
                    case BUFF_TYPE.REJUVENATION_UNCOMMON:
                    case BUFF_TYPE.REJUVENATION_RARE:
                    case BUFF_TYPE.REJUVENATION_EPIC:
                    case BUFF_TYPE.REJUVENATION_LEGENDARY:
                        // Rejuvenation heals the owner by the full total power per firing; the
                        // damage cases below hit the owner for the total power, each tagged with
                        // its own family.
                        OwnerHeroCard.CallCmdHeal(BuffPower_Total, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.HEAL);
                        break;
                    case BUFF_TYPE.CORRUPTION:
                    case BUFF_TYPE.CORRUPTION_UNCOMMON:
                    case BUFF_TYPE.CORRUPTION_RARE:
                    case BUFF_TYPE.CORRUPTION_EPIC:
                    case BUFF_TYPE.CORRUPTION_LEGENDARY:
                        OwnerHeroCard.CallCmdTakeDamage(BuffPower_Total, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.CORRUPTION);
                        break;
                    case BUFF_TYPE.SHADOW_PAIN:
                    case BUFF_TYPE.SHADOW_PAIN_UNCOMMON:
                    case BUFF_TYPE.SHADOW_PAIN_RARE:
                    case BUFF_TYPE.SHADOW_PAIN_EPIC:
                    case BUFF_TYPE.SHADOW_PAIN_LEGENDARY:
                        OwnerHeroCard.CallCmdTakeDamage(BuffPower_Total, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.SHADOW_PAIN);
                        break;

                    case BUFF_TYPE.BURN:
                    case BUFF_TYPE.BURN_UNCOMMON:
                    case BUFF_TYPE.BURN_RARE:
                    case BUFF_TYPE.BURN_EPIC:
                    case BUFF_TYPE.BURN_LEGENDARY:
                        OwnerHeroCard.CallCmdTakeDamage(BuffPower_Total, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.BURN);
                        break;
                    case BUFF_TYPE.BLEED:
                    case BUFF_TYPE.BLEED_UNCOMMON:
                    case BUFF_TYPE.BLEED_RARE:
                    case BUFF_TYPE.BLEED_EPIC:
                    case BUFF_TYPE.BLEED_LEGENDARY:
                        OwnerHeroCard.CallCmdTakeDamage(BuffPower_Total, OwnerHeroCard.netId, OwnerHeroCard.netId, PrefabManager.SPELL_FAMILY.NONE, BUFF_FAMILY.BLEED);
                        break;
                    case BUFF_TYPE.LAST_STAND:
                    case BUFF_TYPE.LAST_STAND_UNCOMMON:
                    case BUFF_TYPE.LAST_STAND_RARE:
                    case BUFF_TYPE.LAST_STAND_EPIC:
                    case BUFF_TYPE.LAST_STAND_LEGENDARY:
                        // Last Stand and Taunt act through the stat change made in
                        // EverythingLoaded and have no periodic effect.
                        break;
                    case BUFF_TYPE.TAUNT:
                    case BUFF_TYPE.TAUNT_UNCOMMON:
                    case BUFF_TYPE.TAUNT_RARE:
                    case BUFF_TYPE.TAUNT_EPIC:
                    case BUFF_TYPE.TAUNT_LEGENDARY:
                        break;
                    default:
                        break;


                }

                frequency = 0;
            }
        }


    }
    #endregion

    public override void OnStartClient()
    {

        Debug.Log("jsem zivy na klientovi");

      
        base.OnStartClient();
    }

    /// <summary>
    /// On the server the table data is needed before the synced duration and power can be computed,
    /// so FillDataFromGoogleFU must run before SetupBuff.
    /// </summary>
    public override void OnStartServer()
    {
        Debug.Log("jsem zivy na serveru");

        base.OnStartServer();
        FillDataFromGoogleFU();
        SetupBuff();

    }

    public override void OnStartAuthority()
    {
  

        base.OnStartAuthority();



    }


    /// <summary>
    /// Shows this buff's name and tooltip text next to the buff object, 10 units lower.
    /// </summary>
    public void BuffClicked()
    {
        GUIManagerCM.instance.ShowTooltip(BuffName, Tooltip, this.gameObject, 0f, -10f, false, false);
    }

    void UNetVersion()
    {
     
    }

    #region UNET

    /// <summary>
    /// Setter for the owner SyncVar. When a local client is active on the server and no hook is
    /// already running, it calls the hook directly, with syncVarHookGuard preventing re-entry.
    /// SetSyncVar then stores the value and marks dirty bit 1. The other three properties below
    /// follow the same pattern with bits 2, 4 and 8.
    /// </summary>
    public uint NetworkOwner_netID
    {
        get { return Owner_netID; }
        [param: In]
        set
        {
            uint newValue = value;
            ref uint field = ref Owner_netID;
            uint dirtyBit = 1u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnOwnerChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<uint>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkBuffType
    {
        get { return BuffType; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref BuffType;
            uint dirtyBit = 2u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnBuffTypeChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkBuffDuration_Max
    {
        get { return BuffDuration_Max; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref BuffDuration_Max;
            uint dirtyBit = 4u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnBuffDurationChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }

    public int NetworkBuffPower_Total
    {
        get { return BuffPower_Total; }
        [param: In]
        set
        {
            int newValue = value;
            ref int field = ref BuffPower_Total;
            uint dirtyBit = 8u;
            if (NetworkServer.localClientActive && !base.syncVarHookGuard)
            {
                base.syncVarHookGuard = true;
                OnBuffPowerChanged(value);
                base.syncVarHookGuard = false;
            }
            base.SetSyncVar<int>(newValue, ref field, dirtyBit);
        }
    }
    

    /// <summary>
    /// A full write sends all four values in declaration order. Otherwise it writes the dirty mask
    /// once, before the first changed value, and then only the changed values in bit order 1, 2, 4,
    /// 8. With nothing dirty it still writes the mask and returns false.
    /// </summary>
    public override bool OnSerialize(NetworkWriter writer, bool forceAll)
    {
        if (forceAll)
        {
            writer.WritePackedUInt32(Owner_netID);
            writer.WritePackedUInt32((uint)BuffType);
            writer.WritePackedUInt32((uint)BuffDuration_Max);
            writer.WritePackedUInt32((uint)BuffPower_Total);
            return true;
        }
        bool writTo = false;
        if ((base.syncVarDirtyBits & 1u) != 0u)
        {
            if (!writTo)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                writTo = true;
            }
            writer.WritePackedUInt32(Owner_netID);
        }
        if ((base.syncVarDirtyBits & 2u) != 0u)
        {
            if (!writTo)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                writTo = true;
            }
            writer.WritePackedUInt32((uint)BuffType);
        }
        if ((base.syncVarDirtyBits & 4u) != 0u)
        {
            if (!writTo)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                writTo = true;
            }
            writer.WritePackedUInt32((uint)BuffDuration_Max);
        }
        if ((base.syncVarDirtyBits & 8u) != 0u)
        {
            if (!writTo)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                writTo = true;
            }
            writer.WritePackedUInt32((uint)BuffPower_Total);
        }
        // The mask is written even when empty so the reader always finds a mask at the start of a
        // non-initial update.
        if (!writTo)
        {
            writer.WritePackedUInt32(base.syncVarDirtyBits);
        }
        return writTo;
    }

    /// <summary>
    /// Must read in the same order OnSerialize writes. The initial state assigns the fields
    /// directly without running any hook. Later updates read the mask and pass each changed value
    /// to its hook, which stores it through the Network setter and sets the matching loaded flag.
    /// </summary>
    public override void OnDeserialize(NetworkReader reader, bool initialState)
    {
        if (initialState)
        {
            Owner_netID = reader.ReadPackedUInt32();
            BuffType = (int)reader.ReadPackedUInt32();
            BuffDuration_Max = (int)reader.ReadPackedUInt32();
            BuffPower_Total = (int)reader.ReadPackedUInt32();
            return;
        }
        int dirtyBits = (int)reader.ReadPackedUInt32();
        if ((dirtyBits & 1) != 0)
        {
            OnOwnerChanged(reader.ReadPackedUInt32());
        }
        if ((dirtyBits & 2) != 0)
        {
            OnBuffTypeChanged((int)reader.ReadPackedUInt32());
        }
        if ((dirtyBits & 4) != 0)
        {
            OnBuffDurationChanged((int)reader.ReadPackedUInt32());
        }
        if ((dirtyBits & 8) != 0)
        {
            OnBuffPowerChanged((int)reader.ReadPackedUInt32());
        }
    }
    #endregion
}
