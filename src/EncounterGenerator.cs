/*
 * Builds and shows one map encounter slot. SetupEncounter binds this component to its saved
 * EncounterData by EncounterButtonID and rolls new content only while the stored type is UNKNOWN,
 * then refreshes the map icon and the stat badge. GenerateNewEncounter rolls a type, an enemy list
 * and a reward list from the enemies' total power, then persists them. On the first click,
 * ShowEncounterDetails marks the encounter explored, saves it locally and remotely, and redraws
 * it. It then fills the shared EncounterPanel and copies the enemies into CombatManager's
 * single-stage level setup.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EncounterGenerator : MonoBehaviour {

    public enum ENCOUNER_TYPE
    {
        FINISHED = -1,
        UNKNOWN = 0,
        NEST = 1,
        MERCHANT = 2,
        SPIN = 3,
        SHRINE = 4,
        TREASURE = 5,
        LABYRINTH = 6,
        CURSE = 7,
        DUNGEONnORMAL = 8,
        DUNGEONmEDIUM = 9,
        DUNGEONhARD = 10,
        DUNGEONnORMALbOSS1 = 11,
        DUNGEONmEDIUMbOSS1 = 12,
        DUNGEONhARDbOSS1 = 13,
    }


    public Text Alternation_Text;
    public Image AlternationBack_Image;
    public Image AlternationType_Image;
    public GameObject Alternation_GO;
    private int difficulty;
    public int EncounterButtonID;
    public EncounterData EncounterData;
    public Button Encounter_Button;
    public List<PrefabManager.STAT_TYPE> AllowedStatAlternation = new List<PrefabManager.STAT_TYPE>();
    /// <summary>
    /// The Shrine and Curse min and max lists are indexed in parallel with AllowedStatAlternation.
    /// Each needs at least as many entries as that list, or the lookups in GenerateNewEncounter go
    /// out of range.
    /// </summary>
    public List<int> StatAlternationAmountMax_Shrine = new List<int>();
    public List<int> StatAlternationAmountMin_Shrine = new List<int>();
    public List<int> StatAlternationAmountMax_Curse = new List<int>();
    public List<int> StatAlternationAmountMin_Curse = new List<int>();
    public List<PrefabManager.HERO_TYPE> PossibleEnemies = new List<PrefabManager.HERO_TYPE>();
    public Image EncounterTYPE_Unknown_Image;
    public Image EncounterTYPE_Nest_Image;
    public Image EncounterTYPE_Treasure_Image;
    public Image EncounterTYPE_Shrine_Image;
    public Image EncounterTYPE_Curse_Image;
    public Image EncounterTYPE_Finished_Image;
    public int MaxEnemiesAllowed;
    public int MinEnemiesAllowed;
    public int Min_BonusReward_Treasure;
    public int Max_BonusReward_Treasure;
    public int Difficulty {
        get { return this.difficulty; }
        set { this.difficulty = value; }
    }


    /// <summary>
    /// Scans the whole list without stopping early, so if several entries share the ID, the last
    /// one wins. If none match, EncounterData keeps whatever it held before.
    /// </summary>
    public void LinkData ()
    {
        foreach (var item in PlayerManagerCM.instance.EncounterDataList)
        {
            if (item.EncounterID == EncounterButtonID)
            {
                this.EncounterData = item;
            }
        }
    }

    void Update () {

    }

    public void GenerateNewEncounter ()
    {
        this.EncounterData.ListOfEnemies.Clear();

        // The integer Random.Range excludes its upper bound, so the +1 makes MaxEnemiesAllowed
        // reachable. For example, Min 2 and Max 4 give 2, 3 or 4.
        int enemyCount = UnityEngine.Random.Range(MinEnemiesAllowed, MaxEnemiesAllowed +1);
        int enemyCount_Clone = enemyCount;
        int enemyPower = 0;

        this.EncounterData.Encounter_Explored = false;
        // r falls in 0–99, so the odds are TREASURE 10% (0–9), SHRINE 10% (10–19), CURSE 15%
        // (20–34) and NEST 65% for the rest.
        int r = UnityEngine.Random.Range(0, 100);
        if (r >= 0 && r < 10)
        {
            //TREASURE
            do
            {
                this.EncounterData.StatAlternation_Type = PrefabManager.STAT_TYPE.NONE;
                this.EncounterData.StatAlternation_Amount = 0;
                this.EncounterData.EncounterType = ENCOUNER_TYPE.TREASURE;

                PrefabManager.HERO_TYPE enemy = UtilsManager.instance.GetRandomEnemy(PossibleEnemies);
                enemyCount_Clone--;
                enemyPower += UtilsManager.instance.EnemyPower(enemy);
                this.EncounterData.ListOfEnemies.Add(enemy);
            }
            while (enemyCount_Clone > 0);
        }
        else if (r >= 10 && r < 20)
        {
            //SHRINE
            do
            {
                this.EncounterData.EncounterType = ENCOUNER_TYPE.SHRINE;

                // With an empty AllowedStatAlternation, the stat type and amount are not set here
                // and keep their earlier values.
                if (AllowedStatAlternation.Count > 0)
                {
                    // One index picks both the stat and its own min/max pair. For example, index 1
                    // rolls between StatAlternationAmountMin_Shrine[1] and
                    // StatAlternationAmountMax_Shrine[1], both inclusive.
                    int state_r = UnityEngine.Random.Range(0, AllowedStatAlternation.Count);
                    this.EncounterData.StatAlternation_Type = AllowedStatAlternation[state_r];
                    this.EncounterData.StatAlternation_Amount = UnityEngine.Random.Range(StatAlternationAmountMin_Shrine[state_r], StatAlternationAmountMax_Shrine[state_r] + 1);
                }
                
                PrefabManager.HERO_TYPE enemy = UtilsManager.instance.GetRandomEnemy(PossibleEnemies);
                enemyCount_Clone--;
                enemyPower += UtilsManager.instance.EnemyPower(enemy);
                this.EncounterData.ListOfEnemies.Add(enemy);
            }
            while (enemyCount_Clone > 0);
        }
        else if (r >= 20 && r < 35)
        {
            //CURSE
            do
            {
                this.EncounterData.EncounterType = ENCOUNER_TYPE.CURSE;

                if (AllowedStatAlternation.Count > 0)
                {
                    int state_r = UnityEngine.Random.Range(0, AllowedStatAlternation.Count);
                    this.EncounterData.StatAlternation_Type = AllowedStatAlternation[state_r];
                    this.EncounterData.StatAlternation_Amount = UnityEngine.Random.Range(StatAlternationAmountMin_Curse[state_r], StatAlternationAmountMax_Curse[state_r] + 1);
                }

                PrefabManager.HERO_TYPE enemy = UtilsManager.instance.GetRandomEnemy(PossibleEnemies);
                enemyCount_Clone--;
                enemyPower += UtilsManager.instance.EnemyPower(enemy);
                this.EncounterData.ListOfEnemies.Add(enemy);
            }
            while (enemyCount_Clone > 0);
        }
        else
        {
            //NEST - default
            do
            {
                this.EncounterData.StatAlternation_Type = PrefabManager.STAT_TYPE.NONE;
                this.EncounterData.StatAlternation_Amount = 0;
                this.EncounterData.EncounterType = ENCOUNER_TYPE.NEST;

                PrefabManager.HERO_TYPE enemy = UtilsManager.instance.GetRandomEnemy(PossibleEnemies);
                enemyCount_Clone--;
                enemyPower += UtilsManager.instance.EnemyPower(enemy);
                this.EncounterData.ListOfEnemies.Add(enemy);
            }
            while (enemyCount_Clone > 0);
        }

        //ted spocitame rewardy
        this.EncounterData.ListOfRewards.Clear();
        EncounterReward reward = null; ;
        // The reward budget starts at the total enemy power, so stronger enemy groups produce more
        // rewards.
        int rewardPower = enemyPower;

        if (this.EncounterData.EncounterType == ENCOUNER_TYPE.TREASURE)
        {
            // Here the upper bound is exclusive, so the bonus runs from Min_BonusReward_Treasure
            // to Max_BonusReward_Treasure - 1.
            rewardPower+= UnityEngine.Random.Range(Min_BonusReward_Treasure, Max_BonusReward_Treasure);

            //nejdrive mu vygenerujeme truhlu:
            reward = UtilsManager.instance.GetReward(rewardPower, true);
            if (reward != null)
            {
                Debug.Log("Pridavam Chestu: " + reward.RewardType.ToString());
                this.EncounterData.ListOfRewards.Add(reward);
                // The chest's cost comes off the budget and one point is added back. For example,
                // budget 30 with a chest consuming 30 leaves 1 for the loop below instead of 0.
                rewardPower -= ((int)reward.ConsumnedPower);
                rewardPower++;
            }

        }

        // Runs at least once even if the budget is already zero or less. It stops when GetReward
        // returns null or the budget reaches zero or below. For example, 25 minus 10 leaves 15,
        // then minus 20 leaves -5, which stops the loop.
        do
        {
            reward = UtilsManager.instance.GetReward(rewardPower, false);
            if (reward == null)
            {
                // dostal jsem se moc nizko na cislo v rewardPower
                break;
            }
            this.EncounterData.ListOfRewards.Add(reward);
            rewardPower -= (int)reward.ConsumnedPower;

        }
        while (rewardPower > 0);

        //spojim stejne rewardy a prictu jejich amounty

        List<EncounterReward> rewardListCopy = new List<EncounterReward>(this.EncounterData.ListOfRewards);

        // The list is rebuilt from the copy so that entries of the same RewardType collapse into
        // one. For example, GOLD 5, GEMS 1, GOLD 3 becomes GOLD 8, GEMS 1, keeping the order of
        // first appearance.
        this.EncounterData.ListOfRewards.Clear();
        bool IsContained;
        EncounterReward e2 = null;
        foreach (EncounterReward e1 in rewardListCopy)
        {
            IsContained = false;

            // Because the rebuilt list holds each RewardType at most once, e2 ends up as the
            // single matching entry.
            foreach (EncounterReward eC in this.EncounterData.ListOfRewards)
            {
                if (eC.RewardType == e1.RewardType)
                {
                    IsContained = true;
                    e2 = eC;
                }
            }

            if (!IsContained)
            {
                // The two-argument constructor sets only type and amount. The merged entries are
                // new objects that do not carry ConsumnedPower, ratio or probability, and adding
                // to them leaves the originals in the copy untouched.
                this.EncounterData.ListOfRewards.Add(new EncounterReward(e1.RewardType, (int)e1.Amount));
            }
            else
            {
                e2.Amount = ((int)e2.Amount) + ((int)e1.Amount);
            }

        }

        // Writes the new state into PlayerManagerCM's strings, so later calls to LinkData and
        // SetupEncounter find a non-UNKNOWN type and reuse this result instead of rolling again.
        this.EncounterData.SaveEncounterDataToPlayerManagerStrings();
    }

    public void EncounterButtonClicked()
    {
        // Fills the panel before activating the window, so it opens with this encounter's data
        // already in place.
        this.ShowEncounterDetails();

        GUIManagerCM.instance.SinglePlayerMapWindow.EncounterWindow.gameObject.SetActive(true);
    }
    public void SetupEncounter()
    {
        this.LinkData();

        // Only a never-generated slot is rolled. Explored, finished and saved encounters keep
        // their content across reloads.
        if (this.EncounterData.EncounterType == ENCOUNER_TYPE.UNKNOWN)
        {
            this.GenerateNewEncounter();
        }
        ShowEncounterIcon();
        ShowAlternationLabel();
    }

    private void ShowEncounterIcon()
    {
        // Until the encounter is explored, only the Unknown icon shows, whatever the real type is.
        if (!this.EncounterData.Encounter_Explored)
        {
            EncounterTYPE_Nest_Image.gameObject.SetActive(false);
            EncounterTYPE_Unknown_Image.gameObject.SetActive(true);
            EncounterTYPE_Finished_Image.gameObject.SetActive(false);
            EncounterTYPE_Treasure_Image.gameObject.SetActive(false);
            EncounterTYPE_Shrine_Image.gameObject.SetActive(false);
            EncounterTYPE_Curse_Image.gameObject.SetActive(false);
            Encounter_Button.interactable = true;
        }
        else
        {
            if (this.EncounterData.EncounterType == ENCOUNER_TYPE.NEST)
            {
                EncounterTYPE_Nest_Image.gameObject.SetActive(true);
                EncounterTYPE_Shrine_Image.gameObject.SetActive(false);
                EncounterTYPE_Curse_Image.gameObject.SetActive(false);
                EncounterTYPE_Unknown_Image.gameObject.SetActive(false);
                EncounterTYPE_Finished_Image.gameObject.SetActive(false);
                Encounter_Button.interactable = true;
            }
            else if (this.EncounterData.EncounterType == ENCOUNER_TYPE.SHRINE)
            {
                EncounterTYPE_Nest_Image.gameObject.SetActive(false);
                EncounterTYPE_Shrine_Image.gameObject.SetActive(true);
                EncounterTYPE_Curse_Image.gameObject.SetActive(false);
                EncounterTYPE_Unknown_Image.gameObject.SetActive(false);
                EncounterTYPE_Finished_Image.gameObject.SetActive(false);
                Encounter_Button.interactable = true;
            }
            else if (this.EncounterData.EncounterType == ENCOUNER_TYPE.CURSE)
            {
                EncounterTYPE_Nest_Image.gameObject.SetActive(false);
                EncounterTYPE_Shrine_Image.gameObject.SetActive(false);
                EncounterTYPE_Curse_Image.gameObject.SetActive(true);
                EncounterTYPE_Unknown_Image.gameObject.SetActive(false);
                EncounterTYPE_Finished_Image.gameObject.SetActive(false);
                Encounter_Button.interactable = true;
            }
            else if (this.EncounterData.EncounterType == ENCOUNER_TYPE.TREASURE)
            {
                EncounterTYPE_Treasure_Image.gameObject.SetActive(true);
                EncounterTYPE_Unknown_Image.gameObject.SetActive(false);
                EncounterTYPE_Finished_Image.gameObject.SetActive(false);
                EncounterTYPE_Shrine_Image.gameObject.SetActive(false);
                EncounterTYPE_Curse_Image.gameObject.SetActive(false);
                Encounter_Button.interactable = true;
            }
            else if (this.EncounterData.EncounterType == ENCOUNER_TYPE.FINISHED)
            {
                EncounterTYPE_Shrine_Image.gameObject.SetActive(false);
                EncounterTYPE_Curse_Image.gameObject.SetActive(false);
                EncounterTYPE_Treasure_Image.gameObject.SetActive(false);
                EncounterTYPE_Nest_Image.gameObject.SetActive(false);
                EncounterTYPE_Unknown_Image.gameObject.SetActive(false);
                EncounterTYPE_Finished_Image.gameObject.SetActive(true);
                Encounter_Button.interactable = false;
            }
        }
    }
    private void ShowAlternationLabel()
    {
        // The badge exists only after exploring. It is shown when the amount is nonzero, but the
        // next check always hides it for SHRINE, overriding this line.
        if (this.EncounterData.Encounter_Explored)
        {
            Alternation_Text.text = string.Empty;
            Alternation_GO.SetActive(this.EncounterData.StatAlternation_Amount != 0);
            if (this.EncounterData.EncounterType == ENCOUNER_TYPE.SHRINE)
                Alternation_GO.SetActive(false);


            // Green marks a positive amount; zero or a negative amount gets magenta.
            if (this.EncounterData.StatAlternation_Amount > 0)
            {
                this.AlternationBack_Image.color = Color.green;
            }
            else
            {
                this.AlternationBack_Image.color = Color.magenta;
            }

            // Only positive values get an explicit "+", because ToString already puts "-" on
            // negatives. For example, 3 shows "+3" and -2 shows "-2".
            if (this.EncounterData.StatAlternation_Amount > 0)
                Alternation_Text.text = "+";

            Alternation_Text.text += this.EncounterData.StatAlternation_Amount.ToString();

            AlternationType_Image.sprite = PrefabManager.instance.GetStatSprite(this.EncounterData.StatAlternation_Type);
        }
        else
        {
            Alternation_GO.SetActive(false);
        }
    }
    public void ShowEncounterDetails()
    {
        // Encounters are fought as a single stage, whose enemies are set at the end of this
        // method.
        CombatManager.instance.LevelProgress.MaxStages = 1;
        // The first open saves the explored flag before calling SetupEncounter. SetupEncounter
        // relinks the same data and does not regenerate, since the type is no longer UNKNOWN. The
        // info strings are then pushed through PlayfabManagerCM.
        if (!this.EncounterData.Encounter_Explored)
        {
            this.EncounterData.Encounter_Explored = true;
            this.EncounterData.SaveEncounterDataToPlayerManagerStrings();
            this.SetupEncounter();
            PlayfabManagerCM.instance.SaveDataToPlayfab("Singleplayer_Encounters_Info", PlayerManagerCM.instance.Singleplayer_Encounters_Info.Items_string, true);

        }
        this.ShowEncounterIcon();
        this.ShowAlternationLabel();

        // Records which encounter is open so the map window can act on it later.
        GUIManagerCM.instance.SinglePlayerMapWindow.Encounter_Current = this;
        GUIManagerCM.instance.SinglePlayerMapWindow.EncounterWindow.SetPanel(this.EncounterData.GetTotalEnemiesPower(), this.EncounterData.EncounterType, this.EncounterData.ListOfEnemies, this.EncounterData.ListOfRewards, this.EncounterData.StatAlternation_Amount, this.EncounterData.StatAlternation_Type);

        // A new list copy, so later edits to the stage's enemy list do not alter the saved
        // encounter.
        CombatManager.instance.LevelProgress.Enemies_Stage1 = new List<PrefabManager.HERO_TYPE>(this.EncounterData.ListOfEnemies);

    }

}
