/*
 * Builds the enemy line-ups for every stage of a dungeon run and picks a reward after a stage.
 * GenerateDungeon branches on Joined_DungeonType, and for the three regular types also on
 * PartySize. It then writes each stage's enemy list into CombatManager.instance.LevelProgress and
 * sets MaxStages. ChosenEnemies is a scratch buffer that is filled, copied into a stage field and
 * cleared again. ChooseRewards reads LevelProgress.StageNumber through GetRewardsForDungeon, picks
 * one candidate and hands the result to the single-player map window, so StageNumber must already
 * show the stage reached when it runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A scene component whose public fields are set from outside before its methods are called.
/// Neither Awake nor Update does any work, so nothing happens until GenerateDungeon or
/// ChooseRewards is invoked.
/// </summary>
public class DungeonEncounterGenerator : MonoBehaviour
{
    public EncounterGenerator.ENCOUNER_TYPE Active_Normal_Dungeon;
    public EncounterGenerator.ENCOUNER_TYPE Active_Heroic_Dungeon;
    public EncounterPanel encounterPanel;

    /// <summary>
    /// Selects the branch in GenerateDungeon. Only the six dungeon values handled there do
    /// anything; any other value falls to the default case and leaves LevelProgress, including
    /// MaxStages, exactly as it was.
    /// </summary>
    public EncounterGenerator.ENCOUNER_TYPE Joined_DungeonType;
    /// <summary>
    /// Read only by the three regular dungeon types. Only 2 and 3 have line-ups; any other value,
    /// including 0, writes no stage lists, yet MaxStages is still set to 10 afterwards. The boss
    /// types ignore it.
    /// </summary>
    public int PartySize;

    public Button Encounter_Button;
    /// <summary>
    /// Scratch buffer shared by every branch of GenerateDungeon. Each stage is stored with new
    /// List&lt;...&gt;(ChosenEnemies), which is a copy, so the Clear that follows empties only the
    /// buffer and not the stage already written.
    /// </summary>
    public List<PrefabManager.HERO_TYPE> ChosenEnemies = new List<PrefabManager.HERO_TYPE>();
    /// <summary>
    /// Backing list returned by GetRewardsForDungeon. It is cleared on every call, so a caller that
    /// keeps the returned reference sees it change on the next call; ChooseRewards avoids this by
    /// copying the chosen element into its own list.
    /// </summary>
    public List<EncounterReward> RewardsList = new List<EncounterReward>();

    public List<PrefabManager.HERO_TYPE> Enemies = new List<PrefabManager.HERO_TYPE>();
    private int difficulty;

    /// <summary>
    /// Plain wrapper over difficulty; any int is stored as given, with no range check.
    /// </summary>
    public int Difficulty
    {
        get
        {
            return difficulty;
        }

        set
        {
            difficulty = value;
        }
    }

    // Use this for initialization
    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fills Enemies_Stage1 onward in LevelProgress for the joined dungeon. Regular dungeons draw
    /// each stage at random from a pool of hero types that grows and shifts as stages advance,
    /// passing UtilsManager.GetRandomEnemies a numeric argument and an enemy count that both rise
    /// with the stage. Boss dungeons use three fixed line-ups. Calling it again overwrites the
    /// stage fields it writes and leaves the others alone.
    /// </summary>
    public void GenerateDungeon()
    {
        // ChosenEnemies is public, so it is emptied first; otherwise anything left in it from
        // outside would be copied into the first stage, since every branch adds to the buffer
        // before its first Clear.
        ChosenEnemies.Clear();
        Debug.Log("DungeonType1: " + Joined_DungeonType.ToString());
        // Pool of hero types the random draws pick from. It is local and rebuilt on each call, and
        // the Add and Remove calls between stages change it in place, so every later stage
        // inherits the previous stage's pool; reordering those calls changes which types later
        // stages can get.
        List<PrefabManager.HERO_TYPE> heroTypeList = new List<PrefabManager.HERO_TYPE>();
        //Here we parse the dungeons for the hero types they should be using.
        switch (Joined_DungeonType)
        {
            // Normal dungeon. For both party sizes the pool runs as follows: SKELETON,
            // SKELETON_MAGE and OGRE for stages 1 to 3. SKELETON_WARRIOR replaces SKELETON at
            // stage 4. OGRE_BERSERKER joins at 5, KNIGHT_DEATHKNIGH at 7, and SKELETON_ARCHMAGE
            // and OGRE_BUTCHER at 9, giving seven types. SKELETON_WARRIOR and OGRE leave at 10,
            // ending with five.
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL:
                switch (PartySize)
                {
                    // Two-member party: the numeric argument goes 210, 290, 550, 600, 650, 700,
                    // 750, 800, 850, 900 over the ten stages, and the enemy count goes 2, 3, 3, 3,
                    // 3, 3, 4, 4, 4, 5.
                    case 2:
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE);
                        // Whatever GetRandomEnemies returns for this pool, number and count is
                        // appended to the empty buffer, so the stage holds exactly those entries
                        // in that order.
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 210, 2))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        // The copy decouples the stored stage from the buffer; assigning
                        // ChosenEnemies itself would let the next Clear wipe this stage.
                        CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 290, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 550, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // Add runs before Remove. List.Remove deletes only the first matching
                        // entry, and if none is found it returns false and changes nothing.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 600, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage4 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // Added without removing anything, so from stage 5 on the pool holds four
                        // types.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 650, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage5 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 700, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage6 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // KNIGHT_DEATHKNIGH joins here, taking the pool to five types for stages 7
                        // and 8.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 750, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage7 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 800, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage8 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 850, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage9 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // Removing these two leaves SKELETON_MAGE, OGRE_BERSERKER,
                        // KNIGHT_DEATHKNIGH, SKELETON_ARCHMAGE and OGRE_BUTCHER for the final
                        // stage.
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 900, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage10 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                        // Leaves the buffer empty on return, as every branch does.
                        ChosenEnemies.Clear();
                        break;
                    // Three-member party: the pool changes at the same stages as in the two-member
                    // case. The numeric argument runs from 650 to 1100 in steps of 50, and the
                    // counts are 3, 3, 4, 4, 4, 4, 4, 5, 5, 5. Each stage therefore asks for at
                    // least as many enemies, with a higher number, than the same stage for two
                    // members.
                    case 3:
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 650, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);


                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 700, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 750, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 800, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage4 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 850, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage5 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 900, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage6 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 950, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage7 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1000, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage8 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1050, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage9 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1100, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage10 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                        ChosenEnemies.Clear();
                        break;
                    // Any PartySize other than 2 or 3 lands here and writes no stage lists; the
                    // MaxStages assignment below still runs.
                    default:
                        break;
                }
                // Set after the inner switch, so it applies whatever PartySize was.
                CombatManager.instance.LevelProgress.MaxStages = 10;
                break;
            // Medium dungeon. The pool starts as SKELETON_WARRIOR, SKELETON_ARCHMAGE,
            // KNIGHT_DEATHKNIGH and OGRE_BERSERKER. At stage 4 OGRE_BUTCHER replaces
            // OGRE_BERSERKER. At stage 5 a second SKELETON_ARCHMAGE is added, so the list holds
            // that type twice. At stage 9 KNIGHT_DEATHLORD and OGRE_OVERLORD join, making seven
            // entries.
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUM:
                switch (PartySize)
                {
                    // Two-member party: numbers 600, 750, 850, 950, 1000, 1100, 1200, 1300, 1400,
                    // 1500 and counts 2, 2, 3, 3, 4, 4, 4, 4, 4, 5.
                    case 2:
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 600, 2))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 750, 2))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 850, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // OGRE_BUTCHER takes the place of OGRE_BERSERKER, so the pool stays at
                        // four entries for stage 4.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 950, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage4 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // SKELETON_ARCHMAGE is already in the pool from the start, so after this
                        // Add the list contains it twice, and a single Remove would take out only
                        // one copy.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1000, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage5 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1100, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage6 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1200, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage7 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1300, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage8 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // The pool reaches seven entries here, one of them the second
                        // SKELETON_ARCHMAGE.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_OVERLORD);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1400, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage9 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // Removing SKELETON_WARRIOR takes the pool to six entries. OGRE_BERSERKER
                        // was already removed at stage 4, so the next Remove finds nothing and
                        // changes nothing. Stage 10 draws from SKELETON_ARCHMAGE (twice),
                        // KNIGHT_DEATHKNIGH, OGRE_BUTCHER, KNIGHT_DEATHLORD and OGRE_OVERLORD.
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1500, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage10 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                        ChosenEnemies.Clear();
                        break;
                    // Three-member party: same pool steps as above; numbers 700, 850, 950, 1050,
                    // 1100, 1200, 1300, 1400, 1500, 1600 and counts 3, 3, 4, 4, 5, 5, 5, 5, 5, 5.
                    case 3:
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 700, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 850, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 950, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1050, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage4 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1100, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage5 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1200, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage6 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1300, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage7 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1400, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage8 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_OVERLORD);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1500, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage9 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // Same removals as the two-member case, with the same result: only
                        // SKELETON_WARRIOR actually leaves the pool.
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_WARRIOR);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_BERSERKER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1600, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage10 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                        ChosenEnemies.Clear();
                        break;
                    // As in the normal dungeon, other party sizes write no stages, but MaxStages
                    // below is still set.
                    default:
                        break;
                }
                CombatManager.instance.LevelProgress.MaxStages = 10;
                break;
            // Hard dungeon. The pool starts as SKELETON_WARLORD, SKELETON_ARCHMAGE,
            // KNIGHT_DEATHLORD and OGRE_BUTCHER. At stage 4 OGRE_OVERLORD replaces OGRE_BUTCHER,
            // and at stage 5 SKELETON_NECROMANCER replaces SKELETON_WARLORD. OGRE_EXECUTIONER
            // joins at 7 for five types. At stage 10 OGRE_OVERLORD and SKELETON_ARCHMAGE leave, so
            // the last stage draws from KNIGHT_DEATHLORD, SKELETON_NECROMANCER and
            // OGRE_EXECUTIONER only.
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARD:
                switch (PartySize)
                {
                    // Two-member party: numbers 800, 900, 1000, 1100, 1350, 1450, 1550, 1700,
                    // 1900, then 3000 for stage 10; counts 2, 2, 3, 3, 4, 4, 4, 5, 5, 5.
                    case 2:
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 800, 2))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 900, 2))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1000, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_OVERLORD);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1100, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage4 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // This is the second swap in two stages, so the stage 5 pool shares only
                        // SKELETON_ARCHMAGE and KNIGHT_DEATHLORD with stage 1.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_NECROMANCER);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_WARLORD);

                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1350, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage5 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1450, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage6 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        // Added without a removal, giving five types for stages 7 to 9.
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_EXECUTIONER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1550, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage7 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1700, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage8 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1900, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage9 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_OVERLORD);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        // The step from 1900 to 3000 is the largest rise in this table, and it
                        // comes with the smallest pool of the hard run, three types.
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 3000, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage10 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                        ChosenEnemies.Clear();
                        break;
                    // Three-member party: numbers 950, 1050, 1150, 1300, 1500, 1600, 1700, 1850,
                    // 2050, 3300 and counts 3, 3, 4, 4, 5, 5, 5, 5, 5, 5.
                    case 3:
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD);
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 950, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1050, 3))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1150, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_OVERLORD);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_BUTCHER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1300, 4))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage4 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.SKELETON_NECROMANCER);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1500, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage5 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1600, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage6 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Add(PrefabManager.HERO_TYPE.OGRE_EXECUTIONER);
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1700, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage7 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 1850, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage8 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 2050, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage9 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                        ChosenEnemies.Clear();
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.OGRE_OVERLORD);
                        heroTypeList.Remove(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                        // Stage 10 rises by 1250 over stage 9, the largest step in this table,
                        // with the pool cut to three types.
                        foreach (var hero in UtilsManager.instance.GetRandomEnemies(heroTypeList, 3300, 5))
                        {
                            ChosenEnemies.Add(hero);
                        }
                        CombatManager.instance.LevelProgress.Enemies_Stage10 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                        ChosenEnemies.Clear();
                        break;
                    default:
                        break;
                }
                CombatManager.instance.LevelProgress.MaxStages = 10;
                break;
            // Boss dungeons ignore PartySize and draw nothing at random. They use three fixed
            // line-ups of three enemies each, with the boss type in the middle slot of stage 3.
            // Only stages 1 to 3 are written here, so Enemies_Stage4 onward keep whatever an
            // earlier call left in them.
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMALbOSS1:
                //Boss1
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE);
                CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                ChosenEnemies.Clear();
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                ChosenEnemies.Clear();
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.BOSS_1_NORMAL);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_MAGE);
                CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                // The buffer is emptied after the last stage so the method returns with it empty,
                // as the regular branches do.
                ChosenEnemies.Clear();
                // Max Stages is fixed for each dungeon type
                CombatManager.instance.LevelProgress.MaxStages = 3;
                break;
            // Medium boss: same three-stage shape, with SKELETON_WARLORD on both sides of
            // BOSS_1_MEDIUM at stage 3.
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUMbOSS1:
                //Boss1
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                ChosenEnemies.Clear();
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                ChosenEnemies.Clear();
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.BOSS_1_MEDIUM);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_WARLORD);
                CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                ChosenEnemies.Clear();
                // Max Stages is fixed for each dungeon type
                CombatManager.instance.LevelProgress.MaxStages = 3;
                break;
            // Hard boss: stage 1 mixes two types instead of repeating one, and KNIGHT_DEATHKNIGH
            // sits on both sides of BOSS_1_HARD at stage 3.
            case EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1:
                // Boss1
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.OGRE_OVERLORD);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.SKELETON_ARCHMAGE);
                CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                ChosenEnemies.Clear();
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHLORD);
                CombatManager.instance.LevelProgress.Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);

                ChosenEnemies.Clear();
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.BOSS_1_HARD);
                ChosenEnemies.Add(PrefabManager.HERO_TYPE.KNIGHT_DEATHKNIGH);
                CombatManager.instance.LevelProgress.Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>(ChosenEnemies);
                ChosenEnemies.Clear();
                // Max Stages is fixed for each dungeon type
                CombatManager.instance.LevelProgress.MaxStages = 3;
                break;
            // An unhandled dungeon type changes nothing in LevelProgress, and ChosenEnemies stays
            // empty from the Clear at the top.
            default:
                break;
        }
    }

    /// <summary>
    /// Publishes the reward for the stage just finished to the map window. It takes the candidates
    /// from GetRewardsForDungeon, picks one at random and wraps it in a new list of at most one
    /// element.
    /// </summary>
    public void ChooseRewards()
    {
        int rewardListLength;
        // A fresh list on each call, so the window never shares RewardsList, which the next
        // GetRewardsForDungeon call clears.
        List<EncounterReward> rewardList = new List<EncounterReward>();
        List<EncounterReward> rewardsForDungeon = GetRewardsForDungeon();
        // Assigned before the check so that when no reward qualifies, the window still gets an
        // empty list and does not keep the previous encounter's rewards. rewardList is filled
        // after this line, but the window holds the same object, so it sees the addition.
        GUIManagerCM.instance.SinglePlayerMapWindow.RewardList_CurrentEncounter = rewardList;
        if (rewardsForDungeon.Count > 0)
        {
            Debug.Log("CombatManager.instance.LevelProgress.StageNumber: " + CombatManager.instance.LevelProgress.StageNumber.ToString());
            // The int overload of Random.Range excludes its upper bound, giving an index from 0 to
            // Count - 1. GetRewardsForDungeon adds at most one entry, so Count is 1 here and the
            // index is 0.
            rewardListLength = UnityEngine.Random.Range(0, rewardsForDungeon.Count);
            rewardList.Add(rewardsForDungeon[rewardListLength]);
            GUIManagerCM.instance.SinglePlayerMapWindow.RewardList_CurrentEncounter = rewardList;
        }
    }

    /// <summary>
    /// Returns the reward candidates for the floor just completed, keyed on StageNumber - 1. It
    /// returns the RewardsList field itself, not a copy.
    /// </summary>
    List<EncounterReward> GetRewardsForDungeon()
    {
        RewardsList.Clear();
        Debug.Log("Floor Reached: " + CombatManager.instance.LevelProgress.StageNumber.ToString());
        // Example: StageNumber 5 gives floorCompleted 4, which calls RollDice(0.75f); a true
        // result adds a wooden chest, a false one an iron chest. StageNumber 1 gives 0 and
        // StageNumber 0 gives -1; both of these, like anything above 10, add nothing.
        int floorCompleted = CombatManager.instance.LevelProgress.StageNumber - 1;
        switch (floorCompleted)
        {
            case 0:
                break;
            // Floors 1 and 2 may give nothing: a wooden chest is added only when RollDice returns
            // true.
            case 1:
                if (PrefabManager.instance.RollDice(0.25f))
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
                }
                break;
            case 2:
                if (PrefabManager.instance.RollDice(0.5f))
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
                }
                break;
            // Floors 3, 6 and 10 add a chest with no roll: wooden, iron and silver respectively.
            case 3:
                RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
                break;
            // Floors 4 and 5 always give one chest, wooden on a true roll and iron otherwise; only
            // the argument to RollDice differs, 0.75f and then 0.5f.
            case 4:
                if (PrefabManager.instance.RollDice(0.75f))
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
                }
                else
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
                }
                break;
            case 5:
                if (PrefabManager.instance.RollDice(0.5f))
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_WOODEN, 1));
                }
                else
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
                }
                break;
            case 6:
                RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
                break;
            // Floors 7 to 9 choose iron on true and silver on false, with the RollDice argument
            // falling from 0.9f to 0.8f to 0.7f.
            case 7:
                if (PrefabManager.instance.RollDice(0.9f))
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
                }
                else
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, 1));
                }
                break;
            case 8:
                if (PrefabManager.instance.RollDice(0.8f))
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
                }
                else
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, 1));
                }
                break;
            case 9:
                if (PrefabManager.instance.RollDice(0.7f))
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_IRON, 1));
                }
                else
                {
                    RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, 1));
                }
                break;
            case 10:
                RewardsList.Add(new EncounterReward(EncounterReward.REWARD_TYPE.CHEST_SILVER, 1));
                break;
            // Floors outside 0 to 10 leave RewardsList empty, so ChooseRewards publishes an empty
            // list.
            default:
                break;
        }
        return RewardsList;
    }

}
