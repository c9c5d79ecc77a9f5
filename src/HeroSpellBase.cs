/*
 * Shows one spell as a UI button backed by table data. Assigning SpellType runs SetupData, which
 * resolves the Google2u.Spells row, copies its columns through the property setters and picks the
 * icon sprite for the spell family. Several setters push their value into the UI as they store it:
 * name and token text, rarity color, and, for Quantity, icon opacity, panel visibility, button
 * interactivity and text color. Quantity does not come from the table, so callers set it after
 * SpellType. Token requirement, quantity and kill-count task are held as ObscuredInt.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HeroSpellBase : MonoBehaviour
{
    public Button SpellButton;
    public Image Rarity_Image;
    public Text SpellName_Text;
    public Text Quantity_Text;
    public Image SpellImage;
    public Text TokenReq_Text;

    public _2dxFX_GrayScale Grayscale_Effect;

    PrefabManager.SPELL_TYPE spellType;
    HeroBuff.BUFF_TYPE buffType;
    PrefabManager.SPELL_FAMILY spellFamily;

    public PrefabManager.HERO_TYPE heroClass;

    bool targetNeeded;
    bool castableOnEnemy;
    bool castableOnFriend;
    
    /// <summary>
    /// ObscuredInt converts implicitly to and from int, which lets SetupData assign plain table
    /// ints and lets Quantity compare against 0.
    /// </summary>
    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt tokenReq;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt quantity;

    PrefabManager.RARITY rarity;
    int basePower;
    float powerMultiplier;

    string spellName;
    string spellDescription;

    PrefabManager.HERO_TYPE heroTypeTask;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt killCountTask;

    Google2u.Spells.rowIds typeGoogleFu;
    Google2u.SpellsRow dataRow;


    #region get / set

    /// <summary>
    /// Assigning this runs SetupData at once, which reloads every table field and refreshes the
    /// bound UI; an unknown name throws from Enum.Parse.
    /// </summary>
    public PrefabManager.SPELL_TYPE SpellType
    {
        set
        {
            spellType = value;
            SetupData();
        }
        get
        {
            return spellType;
        }
    }

    public HeroBuff.BUFF_TYPE BuffType
    {
        set
        {
            buffType = value;
        }
        get
        {
            return buffType;
        }
    }

    public PrefabManager.SPELL_FAMILY SpellFamily
    {
        set
        {
            spellFamily = value;
        }
        get
        {
            return spellFamily;
        }
    }

    public PrefabManager.HERO_TYPE HeroClass
    {
        set
        {
            heroClass = value;
        }
        get
        {
            return heroClass;
        }
    }

    public bool TargetNeeded
    {
        set
        {
            targetNeeded = value;
        }
        get
        {
            return targetNeeded;
        }
    }

    public bool CastableOnEnemy
    {
        set
        {
            castableOnEnemy = value;
        }
        get
        {
            return castableOnEnemy;
        }
    }

    public bool CastableOnFriend
    {
        set
        {
            castableOnFriend = value;
        }
        get
        {
            return castableOnFriend;
        }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt TokenReq
    {
        set
        {
            tokenReq = value;
            // The null check lets this component run without a token label; the value is still
            // stored either way.
            if (TokenReq_Text != null)
            {
                TokenReq_Text.text = tokenReq.ToString();
            }

        }
        get
        {
            return tokenReq;
        }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Quantity
    {
        set
        {
            quantity = value;
            // Apart from this guarded text update, the setter reads SpellImage, Quantity_Text,
            // TokenReq_Text and SpellButton without null checks, so all four must be assigned
            // wherever Quantity is set.
            if (Quantity_Text != null)
            {
                Quantity_Text.text = quantity.ToString();
            }

            //switch between normal and faded spellimages
            if (quantity == 0)
            {
                // Alpha 128 of 255 draws the icon at about half opacity, and only for exactly 0;
                // negative counts keep full opacity.
                SpellImage.color = new Color32((byte)255, (byte)255, (byte)255, (byte)128);
            }
            else
            {
                SpellImage.color = new Color32((byte)255, (byte)255, (byte)255, (byte)255);
            }

            //quantity shows only if the quantity is greater than 1
            Quantity_Text.gameObject.transform.parent.gameObject.SetActive(quantity>1);

            //tokenreq show only if the quantity is over 0
            TokenReq_Text.gameObject.transform.parent.gameObject.SetActive(quantity > 0);

            //can press if the quantity is over 0
            SpellButton.interactable = quantity > 0;

            //quantity color yellow if the count is over 0
            if (quantity > 0)
            {
                // Worked cases: 3 shows both panels, enables the button and colors the count
                // yellow. 1 hides the count panel but keeps the token panel and the button. 0
                // fades the icon, hides both panels and disables the button. -1 does the same as 0
                // except that the icon stays opaque.
                Quantity_Text.color = Color.yellow;
            }
            else
            {
                Quantity_Text.color = Color.white;
            }

        }
        get
        {
            return quantity;
        }
    }

    public PrefabManager.RARITY Rarity
    {
        set
        {
            rarity = value;
            // Needs PrefabManager.instance to exist whenever a rarity image is wired; the color
            // comes from GetColorByRarity with its second argument false.
            if (Rarity_Image != null)
            {
                //set rarity image color

                Rarity_Image.color = PrefabManager.instance.GetColorByRarity(rarity, false);
            }

        }
        get
        {
            return rarity;
        }
    }

    public int BasePower
    {
        set
        {
            basePower = value;
        }
        get
        {
            return basePower;
        }
    }

    public float PowerMultiplier
    {
        set
        {
            powerMultiplier = value;
        }
        //serve to build the power
        get
        {
            return powerMultiplier;
        }
    }
    //Get total power, includes the base power plus the power added by gear
    public int TotalPower
    {
        get
        {
            // Example: BasePower 8, multiplier 1.5 and spell power 3 give 8 + 4.5 = 12.5, which
            // the cast truncates to 12.
            return (int)(BasePower + AddedPowerByMultiplier);
        }
    }

    //calculate and return the added power by the equipment based on the multiplier
    public float AddedPowerByMultiplier
    {
        get
        {
            // EquipManager.instance is read on each access, so the value tracks the current gear.
            return PowerMultiplier * EquipManager.instance.EquipmentStats.TotalSpellPower;
        }
    }

    public string SpellName
    {
        set
        {
            
            spellName = value;
            // Without a bound label, only the stored name changes.
            if (SpellName_Text != null)
            {
                SpellName_Text.text = spellName;
            }
        }
        get
        {
            return spellName;
        }
    }

    public string SpellDescription
    {
        set
        {
            
            spellDescription = value;
        }
        get
        {
            return spellDescription;
        }
    }

    public PrefabManager.HERO_TYPE HeroTypeTask
    {
        get
        {
            return heroTypeTask;
        }
        set
        {
            heroTypeTask = value;
        }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt KillCountTask
    {
        get
        {
            return killCountTask;
        }
        set
        {
            killCountTask = value;
        }
    }

    Google2u.SpellsRow DataRow
    {
        get
        {
            // Looks up the row on every read, so SetupData performs one table lookup per copied
            // column.
            dataRow = Google2u.Spells.Instance.GetRow(typeGoogleFu);
            return dataRow;
        }
    }
    #endregion

    /// <summary>
    /// Writes the backing field rather than the property, so no table lookup or UI update runs at
    /// creation; data appears only once a caller assigns SpellType.
    /// </summary>
    void Awake()
    {
        //Setup base values for this spell
        spellType = PrefabManager.SPELL_TYPE.NONE;
    }

    void Update()
    {
    }

    /// <summary>
    /// The SpellType setter calls this. It first re-shows the quantity and token panels that an
    /// earlier Quantity of 0 or 1 may have hidden; the next Quantity assignment then sets their
    /// final visibility.
    /// </summary>
    protected void SetupData()
    {
        
        if (Quantity_Text != null)
        {
            Quantity_Text.gameObject.transform.parent.gameObject.SetActive(true);
        }

        if (TokenReq_Text != null)
        {
            TokenReq_Text.gameObject.transform.parent.gameObject.SetActive(true);
        }

        // If no Spells.rowIds member has this name, Enum.Parse throws before any field or label
        // changes, but after the panels above have been re-shown.
        typeGoogleFu = (Google2u.Spells.rowIds)Enum.Parse(typeof(Google2u.Spells.rowIds), SpellType.ToString());

        SpellName = DataRow._Name;
        SpellDescription = DataRow._Description;
        BasePower = DataRow._BasePower;
        PowerMultiplier = DataRow._SpellMultiplier;
        BuffType = (HeroBuff.BUFF_TYPE)Enum.Parse(typeof(HeroBuff.BUFF_TYPE), DataRow._BuffType);
        HeroClass = (PrefabManager.HERO_TYPE)Enum.Parse(typeof(PrefabManager.HERO_TYPE), DataRow._Class);
        // Goes through the Rarity setter, so the rarity image is recolored at this step.
        Rarity = (PrefabManager.RARITY)Enum.Parse(typeof(PrefabManager.RARITY), DataRow._Rarity);
        // Goes through the TokenReq setter, which writes the mana requirement into the token
        // label.
        TokenReq = DataRow._ManaReq;
        TargetNeeded = DataRow._TargetNeeded;
        CastableOnEnemy = DataRow._CastableOnEnemy;
        CastableOnFriend = DataRow._CastableOnFriend;
        SpellFamily = (PrefabManager.SPELL_FAMILY)Enum.Parse(typeof(PrefabManager.SPELL_FAMILY), DataRow._SpellFamily);
        KillCountTask = DataRow._KillCountTask;
        HeroTypeTask = (PrefabManager.HERO_TYPE)Enum.Parse(typeof(PrefabManager.HERO_TYPE), DataRow._HeroTypeTask);

        //setup the sprite
        switch (SpellFamily)
        {
            case PrefabManager.SPELL_FAMILY.HEAL:
                SpellImage.sprite = PrefabManager.instance.Spell_Heal_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.REJUVENATION:
                SpellImage.sprite = PrefabManager.instance.Spell_Rejuvenation_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.FIREBALL:
                SpellImage.sprite = PrefabManager.instance.Spell_Fireball_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.AXESLAM:
                SpellImage.sprite = PrefabManager.instance.Spell_AxeSlam_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.TAUNT:
                SpellImage.sprite = PrefabManager.instance.Spell_Taunt_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.FIREBOLT:
                SpellImage.sprite = PrefabManager.instance.Spell_Firebolt_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.CORRUPTION:
                SpellImage.sprite = PrefabManager.instance.Spell_Corruption_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.EXECUTE:
                SpellImage.sprite = PrefabManager.instance.Spell_Execute_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.LAST_STAND:
                SpellImage.sprite = PrefabManager.instance.Spell_LastStand_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.MORTAL_STRIKE:
                SpellImage.sprite = PrefabManager.instance.Spell_MortalStrike_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.RAGE_RUSH:
                SpellImage.sprite = PrefabManager.instance.Spell_RageRush_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.REND:
                SpellImage.sprite = PrefabManager.instance.Spell_Rend_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.SPELL_REFLECTION:
                SpellImage.sprite = PrefabManager.instance.Spell_SpellReflect_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.STONESKIN:
                SpellImage.sprite = PrefabManager.instance.Spell_Stoneskin_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.NETHER_SURGE:
                SpellImage.sprite = PrefabManager.instance.Spell_NetherSurge_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.FLAMESTRIKE:
                SpellImage.sprite = PrefabManager.instance.Spell_Flamestrike_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.FROST_NOVA:
                SpellImage.sprite = PrefabManager.instance.Spell_FrostNova_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.MOLTEN_ARMOR:
                SpellImage.sprite = PrefabManager.instance.Spell_MoltenArmor_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.ARCANE_BARRAGE:
                SpellImage.sprite = PrefabManager.instance.Spell_ArcaneBarrage_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.MANA_SHIELD:
                SpellImage.sprite = PrefabManager.instance.Spell_ManaShield_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.MASS_HEAL:
                SpellImage.sprite = PrefabManager.instance.Spell_MassHeal_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.PURIFY:
                SpellImage.sprite = PrefabManager.instance.Spell_Purify_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.SERENITY:
                SpellImage.sprite = PrefabManager.instance.Spell_Serenity_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.SHADOW_PAIN:
                SpellImage.sprite = PrefabManager.instance.Spell_ShadowPain_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.SMITE:
                SpellImage.sprite = PrefabManager.instance.Spell_HolySmite_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.HOLY_NOVA:
                SpellImage.sprite = PrefabManager.instance.Spell_HolyNova_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.LAY_ON_HANDS:
                SpellImage.sprite = PrefabManager.instance.Spell_LayOnHands_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.FORTITUDE:
                SpellImage.sprite = PrefabManager.instance.Spell_Fortitude_Sprite;
                break;

            // These three families share one icon.
            case PrefabManager.SPELL_FAMILY.PUNCH:
            case PrefabManager.SPELL_FAMILY.PUNCH_MAGE:
            case PrefabManager.SPELL_FAMILY.PUNCH_PRIEST:
                SpellImage.sprite = PrefabManager.instance.Spell_Punch_Sprite;
                break;

            case PrefabManager.SPELL_FAMILY.MIND_BLAST:
                SpellImage.sprite = PrefabManager.instance.Spell_MindBlast_Sprite;
                break;

            default:
                break;

        }
    }
}
