/// <summary>
/// One queued reward pop-up: the amount lands in the field of its reward type, and the spell or
/// recipe shown with it is carried as its int value (-1 for none).
/// </summary>
public class ShowEffectClass
{
    public int Spell_Type, Spell_ShardsAmount, Recipe_Type;
    public string Recipe_Name;
    public int Gold, Exp, Gems, Meat, Iron, Coal, Silver, Ruby, Valor;
    public int WoodenChest, IronChest, SilverChest, GoldenChest, MythrilChest;

    public ShowEffectClass(int amount, EncounterReward.REWARD_TYPE rewardType, int spellType, int recipeType)
    {
        Spell_Type = spellType;
        Recipe_Type = recipeType;
        // Only a recipe id other than -1 is cast to EQUIP_ID and looked up, so Recipe_Name stays
        // null when no recipe goes with the reward.
        if (recipeType != -1)
            Recipe_Name = new Equip_Config((PrefabManager.EQUIP_ID)recipeType).EquipName;

        // The amount goes into exactly one field and every other amount stays 0. For example, 50
        // with VC_GOLD gives Gold = 50. A reward type with no case leaves every amount at 0, and
        // Exp and Valor are never set here.
        switch (rewardType)
        {
            case EncounterReward.REWARD_TYPE.VC_GOLD: Gold = amount; break;
            case EncounterReward.REWARD_TYPE.VC_GEMS: Gems = amount; break;
            case EncounterReward.REWARD_TYPE.VC_MEAT: Meat = amount; break;
            case EncounterReward.REWARD_TYPE.VC_IRON: Iron = amount; break;
            case EncounterReward.REWARD_TYPE.VC_COAL: Coal = amount; break;
            case EncounterReward.REWARD_TYPE.VC_SILVER: Silver = amount; break;
            case EncounterReward.REWARD_TYPE.VC_RUBY: Ruby = amount; break;
            case EncounterReward.REWARD_TYPE.CHEST_WOODEN: WoodenChest = amount; break;
            case EncounterReward.REWARD_TYPE.CHEST_IRON: IronChest = amount; break;
            case EncounterReward.REWARD_TYPE.CHEST_SILVER: SilverChest = amount; break;
            case EncounterReward.REWARD_TYPE.CHEST_GOLD: GoldenChest = amount; break;
            case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL: MythrilChest = amount; break;
            // All six spell rarities fall through to one shards count. The rarity itself is not
            // kept, and which spell it is comes only from Spell_Type.
            case EncounterReward.REWARD_TYPE.SPELL_COMMON:
            case EncounterReward.REWARD_TYPE.SPELL_UNCOMMON:
            case EncounterReward.REWARD_TYPE.SPELL_RARE:
            case EncounterReward.REWARD_TYPE.SPELL_EPIC:
            case EncounterReward.REWARD_TYPE.SPELL_LEGENDARY:
            case EncounterReward.REWARD_TYPE.SPELL_MYTHICAL: Spell_ShardsAmount = amount; break;
        }
    }
}
