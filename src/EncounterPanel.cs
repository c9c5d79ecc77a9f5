/*
 * Fills the encounter detail window from values handed over by
 * EncounterGenerator.ShowEncounterDetails. It publishes the current enemy and reward lists on the
 * map window, then sets the title and the banner for the encounter type. For TREASURE the banner
 * holds a chest icon; for SHRINE and CURSE it holds a stat entry; NEST has no banner. Finally it
 * clears and rebuilds the enemy placeholders and the reward icons.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EncounterPanel : MonoBehaviour {

    public Text Difficulty_Text;
    public Text EnemyPower_Text;
    public Text EncounterType_Title_Text;
    public GameObject EnemiesList_GO;
    public GameObject RewardsList_GO;
    public GameObject StatAlternation_GO;
    public GameObject StatAlternationBanner_GO;
    public Image StatAlternationBanner_Image;
    public GameObject EncounterType_Nest_GO;
    public GameObject EncounterType_Shrine_GO;
    public GameObject EncounterType_Curse_GO;
    public GameObject EncounterType_Treasure_GO;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void SetPanel (int enemyPower, EncounterGenerator.ENCOUNER_TYPE encounterType, List<PrefabManager.HERO_TYPE> enemyList, List<EncounterReward> rewardList, int statAlternationAmount, PrefabManager.STAT_TYPE statAlternationType)
    {
        // These are the same list objects passed in, not copies, so changes through the map
        // window's references show up in the caller's lists too.
        GUIManagerCM.instance.SinglePlayerMapWindow.EnemyList_CurrentEncounter = enemyList;
        GUIManagerCM.instance.SinglePlayerMapWindow.RewardList_CurrentEncounter = rewardList;

        List<EncounterReward> rewardListCopy = new List<EncounterReward>(rewardList); //Rozmnozeni listu, protoze se na nej zavolala funkcec Destroy()
        Debug.Log("RewardListCopy.Count" + rewardListCopy.Count);
        EnemyPower_Text.text = "(" + enemyPower.ToString() + ")";
        // Clears whatever the previous encounter put into the banner, so each call leaves at most
        // one banner child.
        PrefabManager.instance.DestroyAllChildren(this.StatAlternation_GO.transform);

        // Types matching no branch, such as FINISHED, leave the title and type objects as the last
        // call set them, with the banner contents already cleared.
        if (encounterType == EncounterGenerator.ENCOUNER_TYPE.NEST)
        {
            StatAlternationBanner_GO.SetActive(false);
            this.EncounterType_Title_Text.text = "Monster Den";
            EncounterType_Treasure_GO.SetActive(false);
            EncounterType_Shrine_GO.SetActive(false);
            EncounterType_Curse_GO.SetActive(false);
            EncounterType_Nest_GO.SetActive(true);
        }

        else if (encounterType == EncounterGenerator.ENCOUNER_TYPE.TREASURE)
        {
            EncounterReward chest = null;
            // Takes the last reward of any of the five CHEST_ types. That chest also stays in the
            // list, so it appears again among the reward icons below.
            foreach (EncounterReward e1 in rewardListCopy)
            {
                Debug.Log("reward" + e1.RewardType.ToString());
                if (e1.RewardType == EncounterReward.REWARD_TYPE.CHEST_WOODEN || e1.RewardType == EncounterReward.REWARD_TYPE.CHEST_IRON || e1.RewardType == EncounterReward.REWARD_TYPE.CHEST_SILVER || e1.RewardType == EncounterReward.REWARD_TYPE.CHEST_GOLD || e1.RewardType == EncounterReward.REWARD_TYPE.CHEST_MYTHRIL)
                {
                    chest = e1;
                }
            }

            GameObject s = (GameObject)Instantiate(PrefabManager.instance.EncounterReward_Prefab);
            EncounterRewardIcon ei = s.GetComponent<EncounterRewardIcon>();
            // The banner icon always shows 1, whatever amount the chest entry holds.
            ei.RewardAmount = 1;
            ei.RewardType = chest.RewardType;
            s.transform.SetParent(this.StatAlternation_GO.transform);
            // The new child's position and scale are reset after parenting, so it sits at the
            // banner's origin at unit scale.
            s.transform.localPosition = new Vector3(0, 0, 0);
            s.transform.localScale = new Vector3(1, 1, 1);

            this.StatAlternationBanner_Image.color = Color.yellow;
            this.EncounterType_Title_Text.text = "Guarded treasure";
            EncounterType_Treasure_GO.SetActive(true);
            EncounterType_Shrine_GO.SetActive(false);
            EncounterType_Curse_GO.SetActive(false);
            EncounterType_Nest_GO.SetActive(false);
            StatAlternationBanner_GO.SetActive(true);
            
        }
        else if (encounterType == EncounterGenerator.ENCOUNER_TYPE.SHRINE)
        {
            GameObject p2 = (GameObject)Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry se = p2.GetComponent<StatEntry>();
            Debug.Log(statAlternationType.ToString());
            Debug.Log(se.ToString());
            Debug.Log(se.StatType.ToString());
            // The shrine's rolled stat and amount go straight into the entry. CURSE below does the
            // same, differing only in banner color and title.
            se.StatType = statAlternationType;
            se.StatAmount = statAlternationAmount;
            se.transform.SetParent(this.StatAlternation_GO.transform);
            se.transform.localPosition = new Vector3(0, 0, 0);
            se.transform.localScale = new Vector3(1, 1, 1);

            this.StatAlternationBanner_Image.color = Color.green;
            this.EncounterType_Title_Text.text = "Shrine";
            EncounterType_Treasure_GO.SetActive(false);
            EncounterType_Shrine_GO.SetActive(true);
            EncounterType_Curse_GO.SetActive(false);
            EncounterType_Nest_GO.SetActive(false);
            StatAlternationBanner_GO.SetActive(true);
        }
        else if (encounterType == EncounterGenerator.ENCOUNER_TYPE.CURSE)
        {
            GameObject p3 = (GameObject)Instantiate(PrefabManager.instance.StatsEntry_Prefab);
            StatEntry se = p3.GetComponent<StatEntry>();
            se.StatType = statAlternationType;
            se.StatAmount = statAlternationAmount;
            se.transform.SetParent(this.StatAlternation_GO.transform);
            se.transform.localPosition = new Vector3(0, 0, 0);
            se.transform.localScale = new Vector3(1, 1, 1);

            this.StatAlternationBanner_Image.color = Color.magenta;
            this.EncounterType_Title_Text.text = "Curse";
            EncounterType_Treasure_GO.SetActive(false);
            EncounterType_Shrine_GO.SetActive(false);
            EncounterType_Curse_GO.SetActive(true);
            EncounterType_Nest_GO.SetActive(false);
            StatAlternationBanner_GO.SetActive(true);
        }

        // Destroy takes effect only at the end of the frame, so childCount stays the same while
        // this loop runs and every old child is removed.
        for (int i = 0; i < this.EnemiesList_GO.transform.childCount; ++i)
        {
            Destroy(this.EnemiesList_GO.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < this.RewardsList_GO.transform.childCount; ++i)
        {
            Destroy(this.RewardsList_GO.transform.GetChild(i).gameObject);
        }

        GameObject p;
        if (enemyList != null)
        {
            // One placeholder per list entry, so repeated enemy types produce repeated icons, in
            // list order.
            foreach (var item in enemyList)
            {
                Debug.Log("enemy: " + item);

                p = (GameObject)Instantiate(PrefabManager.instance.GetEnemyPlaceholder(item));
                p.transform.SetParent(this.EnemiesList_GO.transform);
            }
        }
        if (rewardList != null)
        {
            // One icon per reward entry, showing its Amount. Rewards merged by the generator
            // therefore appear once with the combined amount.
            foreach (var item in rewardListCopy)
            {
                GameObject p2 = (GameObject)Instantiate(PrefabManager.instance.EncounterReward_Prefab);
                EncounterRewardIcon ei = p2.GetComponent<EncounterRewardIcon>();
                Debug.Log("reward.Amount :) : " + item.Amount);
                ei.RewardAmount = (int)item.Amount;
                ei.RewardType = item.RewardType;
                p2.transform.SetParent(this.RewardsList_GO.transform);
            }
        }
    }
}
