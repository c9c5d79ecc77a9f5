/*
 * Holds one single-player encounter and moves it to and from three integer lists on
 * PlayerManagerCM (info, enemies and rewards), each looked up by encounter ID through
 * GetPropsForItem. The constructor loads the stored entry, or falls back to empty defaults when no
 * info entry exists. Every stored list starts with the encounter ID. Info then holds type, stat
 * type, stat amount and an explored flag; enemies holds one hero type per enemy; and rewards holds
 * type and amount pairs. SaveEncounterDataToPlayerManagerStrings writes the same layout back, so
 * loading and saving must change together.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class EncounterData {

    /// <summary>
    /// A value of -1 means no ID, and saving is skipped for it. Loading and CreateNewEmptyInfo both
    /// set this from the given ID.
    /// </summary>
    public int EncounterID = -1;
    public EncounterGenerator.ENCOUNER_TYPE EncounterType;
    public List<PrefabManager.HERO_TYPE> ListOfEnemies = new List<PrefabManager.HERO_TYPE>();
    public List<EncounterReward> ListOfRewards = new List<EncounterReward>();
    public bool Encounter_Explored;
    public PrefabManager.STAT_TYPE StatAlternation_Type;
    public int StatAlternation_Amount;


    public EncounterData(int _encounterID)
    {
        FillEncounterDataFromPlayfab(_encounterID);

    }

    //when asking for data (bool wasexplored etc.)
    public void FillEncounterDataFromPlayfab(int _encounterID)
    {
        // With no info entry, enemies and rewards are not read, even if entries exist under that
        // ID. ListOfEnemies and ListOfRewards are appended to and never cleared, so loading twice
        // into one instance doubles them.
        if (PlayerManagerCM.instance.Singleplayer_Encounters_Info.GetPropsForItem(_encounterID, 0) != null)
        {


            EncounterID = _encounterID;
            // Slot 4 holds the explored flag as 1 or 0, and any value other than 1 reads as not
            // explored.
            Encounter_Explored = ((int)PlayerManagerCM.instance.Singleplayer_Encounters_Info.GetPropsForItem(_encounterID, 0)[4]) == 1;


            EncounterType = (EncounterGenerator.ENCOUNER_TYPE)(int)PlayerManagerCM.instance.Singleplayer_Encounters_Info.GetPropsForItem(_encounterID, 0)[1]; //ENCOUTER TYPE

            StatAlternation_Type = (PrefabManager.STAT_TYPE)(int)PlayerManagerCM.instance.Singleplayer_Encounters_Info.GetPropsForItem(_encounterID, 0)[2]; //STAT
            StatAlternation_Amount = (int)PlayerManagerCM.instance.Singleplayer_Encounters_Info.GetPropsForItem(_encounterID, 0)[3]; //STAT


            //loading enemies
            if (PlayerManagerCM.instance.Singleplayer_Encounters_Enemies.GetPropsForItem(EncounterID, 0) != null)
            {
                List<ObscuredInt> Enemies = PlayerManagerCM.instance.Singleplayer_Encounters_Enemies.GetPropsForItem(EncounterID, 0); //imagine this  0 1 1 2 3 4    /  2 2 12 13 14         
                // Starts at 1 to skip the ID stored in slot 0.
                for (int i = 1; i < Enemies.Count; i++)
                {
                    ListOfEnemies.Add((PrefabManager.HERO_TYPE)(int)Enemies[i]);
                }
            }

            //loading rewards

            if (PlayerManagerCM.instance.Singleplayer_Encounters_Rewards.GetPropsForItem(EncounterID, 0) != null)
            {
                EncounterReward tempReward;
                List<ObscuredInt> Rewards = PlayerManagerCM.instance.Singleplayer_Encounters_Rewards.GetPropsForItem(EncounterID, 0);

                // Pairs start after the ID, with pair i taking its type from slot 2i-1 and its
                // amount from slot 2i. A list of 5 gives (5-1)/2 = 2 pairs, from slots 1-2 and
                // 3-4. A list of 4 gives 1 pair, and its last value is ignored.
                for (int i = 1; i <= (Rewards.Count - 1) / 2; i++) //imagine this  0 1 1 1 2 2  / 2 2 14 2 16 2
                {
                    tempReward = new EncounterReward((EncounterReward.REWARD_TYPE)(int)Rewards[i * 2 - 1], (int)Rewards[i * 2]);
                    ListOfRewards.Add(tempReward);
                }

            }
        }
        else
        {

            
            CreateNewEmptyInfo(_encounterID);
        }


    }

    /// <summary>
    /// Resets only the scalar fields, so the enemy and reward lists keep whatever they already
    /// hold.
    /// </summary>
    public void CreateNewEmptyInfo(int _encounterID)
    {

        EncounterID = _encounterID;
        EncounterType = EncounterGenerator.ENCOUNER_TYPE.UNKNOWN;
        Encounter_Explored = false;
        StatAlternation_Type = PrefabManager.STAT_TYPE.NONE;
        StatAlternation_Amount = 0;
    }



    // saving
    public void SaveEncounterDataToPlayerManagerStrings()
    {

        // Writes into the lists returned by GetPropsForItem in place, clearing them first so old
        // entries don't remain. An ID with no stored entry yet gets a new one.
        if (EncounterID != -1)
        {
            //INFO
            List<ObscuredInt> info = GetOrAddPropsForItem(PlayerManagerCM.instance.Singleplayer_Encounters_Info);
            // Info is written in the slot order FillEncounterDataFromPlayfab reads: ID, type, stat
            // type, stat amount, and explored as 1 or 0.
            info.Clear();
            info.Add((ObscuredInt)EncounterID);
            info.Add((ObscuredInt)(int)EncounterType);
            info.Add((ObscuredInt)(int)StatAlternation_Type);
            info.Add((ObscuredInt)StatAlternation_Amount);
            info.Add(Encounter_Explored ? 1 : 0);




            //ENEMIES
            if (ListOfEnemies.Count > 0)
            {
                // Only reached when there is at least one enemy. With no enemies, any stored enemy
                // entry is left as it was rather than emptied.
                List<ObscuredInt> enemies = GetOrAddPropsForItem(PlayerManagerCM.instance.Singleplayer_Encounters_Enemies); //imagine this  0 1 1 2 3 4    /  2 2 12 13 14         
                enemies.Clear();
                enemies.Add((ObscuredInt)EncounterID);



                for (int i = 0; i < ListOfEnemies.Count; i++)
                {
                    enemies.Add((ObscuredInt)(int)ListOfEnemies[i]);
                }

            }
            else
            {
                Debug.LogWarning("NEUKLADAM NEPRATALE PROTOZE ZADNE NEMAM!");
            }

            //REWARDS
            if (ListOfRewards.Count > 0)
            {
                // Same rule as enemies: with no rewards, any stored reward entry is left
                // untouched.
                List<ObscuredInt> rewards = GetOrAddPropsForItem(PlayerManagerCM.instance.Singleplayer_Encounters_Rewards); //imagine this  0 1 1 2 3  / 2 1 4 2 6 1
                rewards.Clear();
                rewards.Add((ObscuredInt)EncounterID);


                // Each reward is written as a type and amount pair after the ID, which is the
                // layout the loader's pair loop expects.
                for (int i = 0; i < ListOfRewards.Count; i++)
                {
                    rewards.Add((ObscuredInt)(int)ListOfRewards[i].RewardType);
                    rewards.Add((ObscuredInt)ListOfRewards[i].Amount);
                }
            }
            else
            {
                Debug.LogWarning("NEUKLADAM REWARDS PROTOZE ZADNE NEMAM!");
            }




        }
        else
        {
            Debug.LogWarning("NEUKLADAM NEEXISTUJE ENCOUNTER INFO V PF!");
        }
    }

    /// <summary>
    /// Looks up by the EncounterID field, not by an argument. A missing entry is appended as an
    /// empty list to the backing items list and returned, and the caller then writes the ID into
    /// slot 0.
    /// </summary>
    List<ObscuredInt> GetOrAddPropsForItem(PF_ListWithProps list)
    {
        List<ObscuredInt> props = list.GetPropsForItem(EncounterID, 0);
        if (props == null)
        {
            props = new List<ObscuredInt>();
            list.GetItems_List().Add(props);
        }
        return props;
    }

    /// <summary>
    /// Sums EnemyPower over every listed enemy, counting duplicates each time. The result is 0 when
    /// there are no enemies.
    /// </summary>
    public int GetTotalEnemiesPower()
    {
        int Result = 0;
        foreach (var item in ListOfEnemies)
        {
            Result += UtilsManager.instance.EnemyPower(item);
        }

        return Result;
    }
}
