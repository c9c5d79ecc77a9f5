using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// One reward kind. It serves as a table entry (ratio and probability) or as a rolled reward
/// (amount and power cost).
/// </summary>
public class EncounterReward {
    public enum REWARD_TYPE
    {
        NONE = 0,
        VC_GOLD = 1,
        VC_GEMS = 2,
        SPELL_COMMON = 3,
        SPELL_UNCOMMON = 4,     
        SPELL_RARE = 5,
        SPELL_EPIC = 6,
        SPELL_LEGENDARY = 7,
        SPELL_MYTHICAL = 8,
        ITEM_COMMON = 9,
        ITEM_UNCOMMON = 10,
        ITEM_RARE = 11,
        ITEM_EPIC = 12,
        ITEM_LEGENDARY = 13,
        ITEM_MYTHICAL = 14,
        //fyzicke veci:
        VC_COAL = 17,
        VC_IRON = 18,
        VC_SILVER = 19,
        VC_RUBY = 20,
        VC_MEAT = 21,
        //Chests
        CHEST_WOODEN = 22,
        CHEST_IRON = 23,
        CHEST_SILVER = 24,
        CHEST_GOLD = 25,
        CHEST_MYTHRIL = 26,
    }

    public REWARD_TYPE RewardType;
    /// <summary>
    /// The ObscuredInt fields are Anti-Cheat Toolkit values kept obscured in memory; they convert
    /// to and from int.
    /// </summary>
    public ObscuredInt Amount; 
    /// <summary>
    /// The budget spent when this reward was rolled; the generator subtracts it from the remaining
    /// reward power.
    /// </summary>
    public ObscuredInt ConsumnedPower;
    public ObscuredInt RewardToPowerRatio; //Cislo znamena kolik musi byt nepratel sileny aby se tato odmena objevila; nizsi cislo = vyssi sance, ze se prida.
    public ObscuredInt RewardProbability; //Sance v procentech jak moc pravdepodobne je, ze tato odmena nahodne vyskyti.

    public EncounterReward(REWARD_TYPE _rewardType, int _rewardToPowerRatio, int _rewardProbability)
    {
        this.RewardType = _rewardType;
        this.RewardToPowerRatio = _rewardToPowerRatio;
        this.RewardProbability = _rewardProbability;
    }
    /// <summary>
    /// This is what the merge step uses; ConsumnedPower stays at its default here.
    /// </summary>
    public EncounterReward(REWARD_TYPE _rewardType, int _amount)
    {
        this.RewardType = _rewardType;
        this.Amount = _amount;
    }
    public EncounterReward()
    {
    }
}
