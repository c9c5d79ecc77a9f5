/*
 * Runs a run through a fixed number of combat stages. SetupLevelProgress builds one UI dot per
 * stage and loads the first stage. Each later NextStage call updates the dots, clears the enemy
 * side of combat and refills it from that stage's enemy list. StageNumber is shared by both
 * methods and holds the index of the next stage to load. Once all MaxStages stages have been
 * loaded, the next NextStage call ends the game as a win through the player's hero card.
 */
using static BrivaVia.Skorepina;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class LevelProgress : MonoBehaviour
{
    /// <summary>
    /// Set this before SetupLevelProgress, because its loop reads it to decide how many dots to
    /// create and NextStage compares against it; the setter only logs and stores.
    /// </summary>
    public int MaxStages
    {
        get
        {
            return maxStages;
        }
        set
        {
            Debug.Log("Nastavuju max stages: " + value);
            maxStages = value;
        }
    }

    public int StageNumber;
    public GameObject StageDotPrefab;
    public GameObject StagesPanel;
    /// <summary>
    /// Entry i is the dot for the stage loaded when StageNumber is i. Only SetupLevelProgress fills
    /// it, and it appends without clearing first.
    /// </summary>
    public List<StageDot> StageDotsList = new List<StageDot>();
    int maxStages = 0;
    /// <summary>
    /// NextStage picks one of these ten lists by StageNumber 0 to 9, with list N used for
    /// StageNumber N-1. An empty list loads a stage with no enemies added.
    /// </summary>
    public List<PrefabManager.HERO_TYPE> Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage2 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage3 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage4 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage5 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage6 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage7 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage8 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage9 = new List<PrefabManager.HERO_TYPE>();
    public List<PrefabManager.HERO_TYPE> Enemies_Stage10 = new List<PrefabManager.HERO_TYPE>();

    void Start ()
    {
    }

	void Update ()
    {		
	}

    /// <summary>
    /// MaxStages must be at least 1, because the first dot is indexed directly after the loop.
    /// StageDotPrefab must carry a StageDot component.
    /// </summary>
    public void SetupLevelProgress()
    {
        StageNumber = 0;
        for (int i = 0; i < MaxStages; i++)
        {
            var go = Instantiate(StageDotPrefab);
            var dot = go.GetComponent<StageDot>();
            StageDotsList.Add(dot);
            dot.SetDotUnreachable();
            dot.SetDotBoss();
            // SetParent keeps world scale by default, which changes the local scale inside the
            // panel, so local scale is reset to 1 afterwards.
            go.transform.SetParent(StagesPanel.transform);
            go.transform.localScale = new Vector3(1, 1, 1);
        }
        StageDotsList[0].SetDotReachable();
        // Loads the first stage's enemies and leaves StageNumber at 1.
        NextStage();
    }

    /// <summary>
    /// Trace with MaxStages 3: setup loads list 1 and sets StageNumber to 1. The next two calls
    /// load lists 2 and 3, marking the previous dot done, and leave StageNumber at 3. The call
    /// after that fails 3 &lt; 3 and sends the victory RPC.
    /// </summary>
    public void NextStage()
    {
        Debug.Log("MaxStages: " + MaxStages + " StageNumber: " + StageNumber);

        if (StageNumber < MaxStages)
        {
            StageDotsList[StageNumber].SetDotReachable();
            if (StageNumber > 0)
            {
                StageDotsList[StageNumber - 1].SetDotDone();
            }
            // Both the enemy card list and the enemy panel's children are emptied before adding,
            // so enemies from the previous stage do not carry over.
            CombatManager.instance.HeroCards_TeamTop_Script.Clear();
            PrefabManager.instance.DestroyAllChildren(CombatManager.instance.HeroesPanel_Enemy_GO.transform);


            switch (StageNumber)
            {
                case 0:
                    foreach (var enemy in Enemies_Stage1)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 1:
                    foreach (var enemy in Enemies_Stage2)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 2:
                    foreach (var enemy in Enemies_Stage3)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 3:
                    foreach (var enemy in Enemies_Stage4)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 4:
                    foreach (var enemy in Enemies_Stage5)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 5:
                    foreach (var enemy in Enemies_Stage6)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 6:
                    foreach (var enemy in Enemies_Stage7)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 7:
                    foreach (var enemy in Enemies_Stage8)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 8:
                    foreach (var enemy in Enemies_Stage9)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                case 9:
                    foreach (var enemy in Enemies_Stage10)
                    {
                        CombatManager.instance.AddEnemy(enemy);
                    }
                    break;
                // StageNumber 10 or more lands here, so that stage still advances but adds no
                // enemies.
                default:
                    break;
            }
            StageNumber++;
        }else
        {
            // The counter is also incremented on victory, so it ends one past MaxStages.
            StageNumber++;
            Debug.Log("Posilam ukonceni hry protoze sme zabili vsechny floory: VICTORY!");
            PrefabManager.instance.MyHeroCard.CallRpcGameOver(true);
        }
    }

    IEnumerator Wait(int seconds)
    {
        yield return new WaitForSeconds(seconds);
    }

}
