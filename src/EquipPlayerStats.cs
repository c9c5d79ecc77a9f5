/*
 * Computes the player's stat totals from the equipped gear and writes them into UI Text labels.
 * Each Total getter recomputes on every read from the six pieces held by EquipManager.instance,
 * adding per-piece boosts from the current hero's item props and, for every stat except Power, the
 * PlayerManagerCM and MonsterHunt alternations, plus a base value for health, mana and hand size.
 * Each Change setter stores a pending delta and rewrites its label with the current total. It
 * tints the label yellow while an alternation for that stat is nonzero and appends the delta as
 * colored text from GetColoredText. RefrestStats rewrites every label with plain totals, including
 * Power, which has no Change setter.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Besides the pending deltas, this class keeps no stat state of its own. Every total is read live
/// from singletons, so EquipManager.instance and PlayerManagerCM.instance must exist, and all six
/// slots must hold a piece with an EquipConfig, before any getter or setter runs.
/// </summary>
public class EquipPlayerStats : MonoBehaviour
{



    /// <summary>
    /// These labels are assigned in the Inspector. Each Change setter writes only its own label,
    /// while RefrestStats writes all eight.
    /// </summary>
    public Text Health_Text;
    public Text Mana_Text;
    public Text Defense_Text;
    public Text SpellPower_Text;
    public Text CriticalChance_Text;
    public Text SpellCD_Text;
    public Text HandSize_Text;
    /// <summary>
    /// RefrestStats is the only method that writes Power_Text, because no Change setter targets it.
    /// </summary>
    public Text Power_Text;

    /// <summary>
    /// This is the pending health delta shown beside the total. TotalHealth never adds it in, so it
    /// only affects what is displayed.
    /// </summary>
    int healthChange;
    public int HealthChange { get { return healthChange; } 
        // The order of steps matters. The text is first replaced with the bare total, then the
        // color is chosen, then the suffix is appended, so setting the value again never stacks
        // suffixes. Example: a total of 120 and a value of -10 give 120(<color="red">-10</color>),
        // and a value of 0 leaves just 120. The label turns yellow when either the player or the
        // perk HEALTH alternation is nonzero, whatever its sign.
        set { healthChange = value; Health_Text.text = TotalHealth.ToString(); if (PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.HEALTH) != 0 || MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.HEALTH) != 0) { Health_Text.color = Color.yellow; } else { Health_Text.color = Color.white; } Health_Text.text += GetColoredText(healthChange > 0, healthChange); } }
    int manaChange;
    public int ManaChange { get { return manaChange; }
        // This follows the same pattern as HealthChange for MANA. The label returns to white only
        // when this setter runs while both MANA alternations are zero.
        set { manaChange = value; Mana_Text.text = TotalMana.ToString(); if (PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.MANA) != 0 || MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.MANA) != 0) { Mana_Text.color = Color.yellow; } else { Mana_Text.color = Color.white; } Mana_Text.text += GetColoredText(manaChange > 0, manaChange); } }
    int defenseChange;
    public int DefenseChange { get { return defenseChange; } 
        // This is the same pattern for DEFENSE. The displayed total is TotalDefense, which has no
        // base value, so the label shows only gear, boosts and alternations.
        set { defenseChange = value; Defense_Text.text = TotalDefense.ToString(); if (PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.DEFENSE) != 0 || MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.DEFENSE) != 0) { Defense_Text.color = Color.yellow; } else { Defense_Text.color = Color.white; } Defense_Text.text += GetColoredText(defenseChange > 0, defenseChange); } }
    int spellPowerChange;
	public int SpellPowerChange { get { return spellPowerChange; } 
        // This is the same pattern for SPELL_POWER. Like defense, the total comes from gear,
        // boosts and alternations only.
        set { spellPowerChange = value; SpellPower_Text.text = TotalSpellPower.ToString(); if (PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.SPELL_POWER) != 0 || MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.SPELL_POWER) != 0) { SpellPower_Text.color = Color.yellow; } else { SpellPower_Text.color = Color.white; } SpellPower_Text.text += GetColoredText(spellPowerChange > 0, spellPowerChange); } }

    /// <summary>
    /// This delta is a float because crit chance can be fractional. The suffix uses float ToString,
    /// so a delta of 2.5 prints as +2.5.
    /// </summary>
    float criticalChanceChange;
	public float CriticalChanceChange { get { return criticalChanceChange; } 
        // A percent sign is written after the total and before the suffix. Example: a total of
        // 12.5 and a delta of 2.5 give 12.5%(<color="green">+2.5</color>).
        set { criticalChanceChange = value; CriticalChance_Text.text = TotalCritChance.ToString() + "%"; if (PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.CRIT_CHANCE) != 0 || MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.CRIT_CHANCE) != 0) { CriticalChance_Text.color = Color.yellow; } else { CriticalChance_Text.color = Color.white; } CriticalChance_Text.text += GetColoredText(criticalChanceChange > 0, criticalChanceChange); } }

    float spellCDChange;
	public float SpellCDChange { get { return spellCDChange; } 
        // The spell cooldown label is tinted by the SPEED alternation, the same stat type that
        // TotalSpellCD adds. The text "Sec" follows the total directly, before the suffix.
        set { spellCDChange = value; SpellCD_Text.text = TotalSpellCD.ToString() + "Sec"; if (PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.SPEED ) != 0 || MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.SPEED) != 0) { SpellCD_Text.color = Color.yellow; } else { SpellCD_Text.color = Color.white; } SpellCD_Text.text += GetColoredText(spellCDChange > 0, spellCDChange); } }

    int handSizeChange;
	public int HandSizeChange { get { return handSizeChange; } 
        // The text "Spells" is appended right after the number with no space, then the suffix.
        // Passing the HandSizeChange getter gives the same value just stored in handSizeChange.
        set { handSizeChange = value; HandSize_Text.text = TotalHandSize.ToString() + "Spells"; if (PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.HAND_SIZE) != 0 || MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.HAND_SIZE) != 0) { HandSize_Text.color = Color.yellow; } else { HandSize_Text.color = Color.white; } HandSize_Text.text += GetColoredText(handSizeChange > 0, HandSizeChange); } }

	/// <summary>
	/// Builds a Unity rich-text suffix wrapped in parentheses. isPositive chooses green with a
	/// leading plus sign, or red with no added sign, because float ToString already writes a minus
	/// for negative amounts.
	/// </summary>
	string GetColoredText(bool isPositive, float amount)
    {
        // An amount of exactly zero returns an empty string, so the setters append nothing and the
        // label shows only the total.
        if(amount != 0)
        {
            if (isPositive)
            {
                return "(<color=\"green\">+" + amount.ToString() + "</color>)";
            }
            else
            {
                // Negative amounts land here. Every setter passes isPositive as amount > 0, so a
                // nonzero amount reaching this branch is always below zero.
                return "(<color=\"red\">" + amount.ToString() + "</color>)";
            }
        }
        else
        {
            return string.Empty;
        }
        
    }

    /// <summary>
    /// Power sums only the six pieces' Power and their boosts, with no alternation and no base
    /// value. Example: pieces of 10, 5, 0, 8, 0 and 2 make 25, and a weapon prop of 3 with
    /// Upgrade_Power 4 adds 12, giving 37.
    /// </summary>
    public int TotalPower
    {

        get
        {
            // GetPropsForItem is looked up by each piece's Equip_ID, and the array it returns must
            // have at least three entries because index 2 is read. The cast applies only to that
            // entry, before it is multiplied by the upgrade value.
            int tempTotal = (
        //BASE POWER
        (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Power +
        (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Power +
        (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Power +
        (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Power +
        (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Power +
        (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Power +
        //POWER BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Upgrade_Power + 
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Upgrade_Power + 
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Upgrade_Power + 
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Upgrade_Power + 
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Upgrade_Power + 
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Upgrade_Power
        );
            // A negative total is clamped to 0, so negative pieces or upgrades can never show a
            // power below zero.
            if (tempTotal < 0) { tempTotal = 0; }
            return tempTotal;
        }


    }

    /// <summary>
    /// Sums the six pieces' Health, the player and perk alternations for HEALTH, per-slot boosts (third prop
    /// entry times Health_Upgrade), and HealthBase. Example: base 100, pieces 20 in total, one
    /// boost of 2 x 5, alternation -10 gives 120.
    /// </summary>
    public int TotalHealth {
       
        get
        {
            int tempTotal = (
        //BASE HEALTH
        (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Health +
        (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Health +
        (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Health +
        (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Health +
        (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Health +
        (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Health +
        PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.HEALTH) +
        MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.HEALTH) +
        //HEALTH BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Health_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Health_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Health_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Health_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Health_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Health_Upgrade +
        PlayerManagerCM.instance.HealthBase
        );
            // A negative health total becomes 1, not 0 as it does for power and defense. A sum of
            // exactly 0 passes the check and is returned as 0. Example: a base of 50 with an
            // alternation of -60 sums to -10, which is returned as 1.
            if (tempTotal < 0) { tempTotal = 1; }
            return tempTotal;
        }
    }

    /// <summary>
    /// Mana has the same shape as TotalHealth, using the Mana fields, the MANA alternations,
    /// Mana_Upgrade boosts and ManaBase. Example: ManaBase 30, pieces totalling 10, an alternation
    /// of 5 and one boost of 2 x 3 give 51.
    /// </summary>
    public int TotalMana
    {

        get
        {
            int tempTotal = (
        //BASE MANA
        (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Mana +
        (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Mana +
        (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Mana +
        (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Mana +
        (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Mana +
        (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Mana +
        PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.MANA) +
        MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.MANA) +
        //MANA BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Mana_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Mana_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Mana_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Mana_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Mana_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Mana_Upgrade +
        PlayerManagerCM.instance.ManaBase
        );
            // As with health, a negative sum is clamped up to 1, while an exact 0 is returned
            // unchanged.
            if (tempTotal < 0) { tempTotal = 1; }
            return tempTotal;
        }
    }

    /// <summary>
    /// Defense sums the pieces, the DEFENSE alternations and the Defense_Upgrade boosts, with no
    /// base value. Example: pieces totalling 15, an alternation of -20 and one boost of 1 x 3 sum
    /// to -2, which is clamped to 0.
    /// </summary>
    public int TotalDefense
    {

        get
        {
            int tempTotal = (
        //BASE DEFENSE
        (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Defense +
        (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Defense +
        (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Defense +
        (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Defense +
        (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Defense +
        (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Defense +
        PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.DEFENSE) +
        MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.DEFENSE) +
        //DEFENSE BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Defense_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Defense_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Defense_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Defense_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Defense_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Defense_Upgrade
        );
            // Negative results become 0, so a large defense penalty shows as 0 rather than a
            // negative number.
            if (tempTotal < 0) { tempTotal = 0; }
            return tempTotal;
        }
    }

    /// <summary>
    /// Spell power sums the pieces, the SPELL_POWER alternations and the SpellPower_Upgrade boosts,
    /// with no base value. Example: a weapon with 12, an amulet with 4 and an amulet prop of 2
    /// times an upgrade of 3 give 22.
    /// </summary>
    public int TotalSpellPower
    {

        get
        {
            int tempTotal = (
        //BASE SPELL POWER
        (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.SpellPower +
        (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.SpellPower +
        (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.SpellPower +
        (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.SpellPower +
        (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.SpellPower +
        (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.SpellPower +
        PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.SPELL_POWER) +
        MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.SPELL_POWER) +
        //SPELL POWER BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.SpellPower_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.SpellPower_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.SpellPower_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.SpellPower_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.SpellPower_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.SpellPower_Upgrade
        );
            // A negative sum is clamped to 0.
            if (tempTotal < 0) { tempTotal = 0; }
            return tempTotal;
        }
    }

    /// <summary>
    /// Hand size adds the pieces' HandSize values without the int cast used by the other integer
    /// totals, together with the alternations, the HandSize_Upgrade boosts and HandSizeBase.
    /// Example: a base of 5, one piece with 1, an alternation of -1 and one boost of 1 x 1 give 6.
    /// </summary>
    public int TotalHandSize
    {

        get
        {
            int tempTotal = (
        //BASE HAND SIZE
        EquipManager.instance.Head_Equiped_Piece.EquipConfig.HandSize +
        EquipManager.instance.Boots_Equiped_Piece.EquipConfig.HandSize +
        EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.HandSize +
        EquipManager.instance.Body_Equiped_Piece.EquipConfig.HandSize +
        EquipManager.instance.Ring_Equiped_Piece.EquipConfig.HandSize +
        EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.HandSize +
        PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.HAND_SIZE) +
        MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.HAND_SIZE) +
        //HAND SIZE BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.HandSize_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.HandSize_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.HandSize_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.HandSize_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.HandSize_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.HandSize_Upgrade +
        PlayerManagerCM.instance.HandSizeBase
        );
            // A negative sum is raised to 1, while a sum of exactly 0 is returned as 0.
            if (tempTotal < 0) { tempTotal = 1; }
            return tempTotal;
        }
    }

    /// <summary>
    /// Crit chance is a float total. Piece values and upgrades are cast to float, but each prop
    /// entry is still cast to int before it is multiplied. Example: pieces of 5 and 2.5, plus a
    /// prop of 2 with CritChance_Upgrade 1.5, give 10.5, displayed as 10.5%.
    /// </summary>
    public float TotalCritChance
    {

        get
        {
            float tempTotal = (
        //BASE CRIT CHANCE
        (float)EquipManager.instance.Head_Equiped_Piece.EquipConfig.CritChance +
        (float)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.CritChance +
        (float)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.CritChance +
        (float)EquipManager.instance.Body_Equiped_Piece.EquipConfig.CritChance +
        (float)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.CritChance +
        (float)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.CritChance +
        PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.CRIT_CHANCE) +
        MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.CRIT_CHANCE) +
        //CRIT CHANCE BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Body_Equiped_Piece.EquipConfig.CritChance_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.CritChance_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Head_Equiped_Piece.EquipConfig.CritChance_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.CritChance_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.CritChance_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.CritChance_Upgrade
        );
            // Values below zero are clamped to 0. There is no upper bound, so a total above 100 is
            // returned as it is.
            if (tempTotal < 0) { tempTotal = 0; }
            return tempTotal;
        }
    }

    /// <summary>
    /// Spell cooldown sums the pieces' SpellCD values with the SPEED alternations and the
    /// SpellCD_Upgrade boosts as a float. Example: pieces totalling 6, a SPEED alternation of -2
    /// and one boost of 1 x 0.5 give 4.5.
    /// </summary>
    public float TotalSpellCD
    {

        get
        {
            float tempTotal = (
        //BASE SPELL CD
        (float)EquipManager.instance.Head_Equiped_Piece.EquipConfig.SpellCD +
        (float)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.SpellCD +
        (float)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.SpellCD +
        (float)EquipManager.instance.Body_Equiped_Piece.EquipConfig.SpellCD +
        (float)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.SpellCD +
        (float)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.SpellCD +
        PlayerManagerCM.instance.GetStatAlternation(PrefabManager.STAT_TYPE.SPEED) +
        MonsterHunt.GetPerkStatAlternation(PrefabManager.STAT_TYPE.SPEED) +
        //SPELL CD BOOSTS
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Body_Equiped_Piece.EquipConfig.SpellCD_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Boots_Equiped_Piece.EquipConfig.SpellCD_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Head_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Head_Equiped_Piece.EquipConfig.SpellCD_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.SpellCD_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Ring_Equiped_Piece.EquipConfig.SpellCD_Upgrade +
        (int)PlayerManagerCM.instance.PlayerEquip_CurrentHero.GetPropsForItem((int)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.Equip_ID)[2] * (float)EquipManager.instance.Amulet_Equiped_Piece.EquipConfig.SpellCD_Upgrade
        );
            // Only the lower bound is enforced, so a cooldown can reach 0 but never go below it.
            if (tempTotal < 0) { tempTotal = 0; }
            return tempTotal;
        }
    }





    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



    /// <summary>
    /// Rewrites all eight labels from the live totals with no delta suffixes, which removes any
    /// suffix a Change setter added. Label colors are not touched and keep whatever the last setter
    /// chose. Each getter reads all six slots again, so this call performs GetPropsForItem six
    /// times per stat.
    /// </summary>
    public void RefrestStats()
    {
        // A log message is written on every call, so frequent refreshes add one console line each
        // time.
        Debug.Log("refreshuju player stats");
        Health_Text.text = TotalHealth.ToString();
        Mana_Text.text = TotalMana.ToString();
        Defense_Text.text = TotalDefense.ToString();
        SpellPower_Text.text = TotalSpellPower.ToString();
        CriticalChance_Text.text = TotalCritChance.ToString() + "%";
        // These suffixes, "sec" and " Spells", differ from the "Sec" and "Spells" used by the
        // Change setters, so the label text depends on which path wrote it last.
        SpellCD_Text.text = TotalSpellCD.ToString() + "sec";
        HandSize_Text.text = TotalHandSize.ToString() + " Spells";
        // This is the only place where the power label is refreshed.
        Power_Text.text = TotalPower.ToString();
    }
}
