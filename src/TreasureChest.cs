/*
 * Sells a bronze chest for gold. If the player holds at least BRONZE_CHEST_PRICE gold, GiveReward
 * subtracts it, rolls five rewards from the wooden treasure reward set into Rewards and grants
 * each one through PlayerManagerCM. A TreasureType of GOLDEN_CHEST makes GiveReward do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BrivaVia;

public class TreasureChest : MonoBehaviour
{
    public enum TREASURE_TYPE
    {
        BRONZE_CHEST,
        GOLDEN_CHEST
    }

    private const int BRONZE_CHEST_PRICE = 500;

    public TREASURE_TYPE TreasureType;


    private List<EncounterReward> Rewards = new List<EncounterReward>();

    // Update is called once per frame
    void Update()
    {

    }

    public void GiveReward()
    {
        if (TreasureType == TREASURE_TYPE.BRONZE_CHEST)
        {
            if (BrivaVia.Lantelin.Currency.GetCurrency(BrivaVia.CurrencyManager.CURRENCY_TYPE.GOLD).Amount >= TreasureChest.BRONZE_CHEST_PRICE)
            {
                Lantelin.Currency.GetCurrency(BrivaVia.CurrencyManager.CURRENCY_TYPE.GOLD).SubtractCurrency(TreasureChest.BRONZE_CHEST_PRICE, null);

                //TREASURE CANNOT BE CLAIMED TWICE, SO CLEAR LIST FIRST AND THEN FILL WITH NEW STUFF
                Rewards.Clear();

                for (int i = 0; i < 5; i++)
                {
                    // Each roll is uniform and may repeat an entry; unlike TreasureRewards, item
                    // rewards are not limited to one per chest.
                    int rollIndex = UnityEngine.Random.Range(0, UtilsManager.instance.RewardSet_TreasureChest_Wooden.Count);
                    Rewards.Add((EncounterReward)UtilsManager.instance.RewardSet_TreasureChest_Wooden[rollIndex]);
                }//roll
                foreach (EncounterReward reward in Rewards) //grant
                {
                    PlayerManagerCM.instance.GiveReward(reward.RewardType, (int)reward.Amount);
                }
            }

            // Runs for every bronze attempt, including when gold was short and nothing was
            // granted.
            GUIManagerCM.instance.ShowRewardsEffect();
        }
    }
}
