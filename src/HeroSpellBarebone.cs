/*
 * Holds one spell's table data with no UI attached. Assigning SpellType converts the enum's name
 * into a Google2u.Spells row id, and SetupData then copies that row's name, description, power,
 * rarity, targeting flags, family and kill-count task into the fields. Text columns for buff type,
 * class, rarity, family and hero task are converted with Enum.Parse, so each one must spell a
 * member name of its enum. TotalPower is worked out on every read from BasePower, PowerMultiplier
 * and the spell power reported by EquipManager's equipment stats, so it follows gear changes
 * without a new setup.
 */
using Google2u;
using System;
using UnityEngine;
using UnityEngine.UI;

public class HeroSpellBarebone
{
    PrefabManager.SPELL_TYPE spellType;
    HeroBuff.BUFF_TYPE buffType;
    PrefabManager.SPELL_FAMILY spellFamily;

    public PrefabManager.HERO_TYPE heroClass;

    bool targetNeeded;
    bool castableOnEnemy;
    bool castableOnFriend;

    int tokenReq;
    int quantity;

    PrefabManager.RARITY rarity;
    int basePower;
    float powerMultiplier;

    string spellName;
    string spellDescription;

    /// <summary>
    /// Row id that SetupData resolves from SpellType's name; DataRow reads it, so it must be set
    /// before DataRow is used.
    /// </summary>
    Google2u.Spells.rowIds typeGoogleFu;
    Google2u.SpellsRow dataRow;

    PrefabManager.HERO_TYPE heroTypeTask;
    int killCountTask;


    #region get / set

    /// <summary>
    /// Setting this property is the only shown path that loads table data: it stores the type and
    /// at once calls SetupData, which throws if the name has no matching row id.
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

    public int TokenReq
    {
        set
        {
            tokenReq = value;
        }
        get
        {
            return tokenReq;
        }
    }

    /// <summary>
    /// SetupData does not fill this, so it stays at its default of 0 until a caller assigns it.
    /// </summary>
    public int Quantity
    {
        set
        {
            quantity = value;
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
        // Example: BasePower 10, PowerMultiplier 0.5 and total spell power 25 give 10 + 12.5 =
        // 22.5, and the int cast truncates that to 22.
        get
        {
            return (int)(BasePower + AddedPowerByMultiplier);
        }
    }

    //calculate and return the added power by the equipment based on the multiplier
    public float AddedPowerByMultiplier
    {
        get
        {
            // Reads EquipManager.instance on every access, so that singleton and its
            // EquipmentStats must exist whenever power is queried.
            return PowerMultiplier * EquipManager.instance.EquipmentStats.TotalSpellPower;
        }
    }

    public string SpellName
    {
        set
        {
            spellName = value;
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

    Google2u.SpellsRow DataRow
    {
        get
        {
            // Fetches the row again on every read and overwrites the cached dataRow, so SetupData
            // performs one lookup for each column it copies.
            dataRow = Google2u.Spells.Instance.GetRow(typeGoogleFu);
            return dataRow;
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

    public int KillCountTask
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
    #endregion

    void Update()
    {
    }

    public void SetupData()
    {
        // Enum.Parse throws ArgumentException when no Spells.rowIds member has SpellType's name,
        // and every field from the previous setup then stays unchanged.
        typeGoogleFu = (Google2u.Spells.rowIds)Enum.Parse(typeof(Google2u.Spells.rowIds), SpellType.ToString());

        SpellName = DataRow._Name;
        SpellDescription = DataRow._Description;
        BasePower = DataRow._BasePower;
        PowerMultiplier = DataRow._SpellMultiplier;
        // The column text must match a HeroBuff.BUFF_TYPE member name exactly, since Enum.Parse is
        // case-sensitive here. A mismatch throws after name, description and power have already
        // been overwritten, which leaves the object partly updated.
        BuffType = (HeroBuff.BUFF_TYPE)Enum.Parse(typeof(HeroBuff.BUFF_TYPE), DataRow._BuffType);
        HeroClass = (PrefabManager.HERO_TYPE)Enum.Parse(typeof(PrefabManager.HERO_TYPE), DataRow._Class);
        Rarity = (PrefabManager.RARITY)Enum.Parse(typeof(PrefabManager.RARITY), DataRow._Rarity);
        // The table's mana requirement column becomes TokenReq.
        TokenReq = DataRow._ManaReq;
        TargetNeeded = DataRow._TargetNeeded;
        CastableOnEnemy = DataRow._CastableOnEnemy;
        CastableOnFriend = DataRow._CastableOnFriend;
        SpellFamily = (PrefabManager.SPELL_FAMILY)Enum.Parse(typeof(PrefabManager.SPELL_FAMILY), DataRow._SpellFamily);
        KillCountTask = DataRow._KillCountTask;
        HeroTypeTask = (PrefabManager.HERO_TYPE)Enum.Parse(typeof(PrefabManager.HERO_TYPE), DataRow._HeroTypeTask);
    }
}
