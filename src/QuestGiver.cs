/*
 * Represents one quest giver on the single-player map. Awake turns its Inspector lists into the
 * Objectives and Rewards dictionaries. CheckQuestDone then compares the player's kill records with
 * those objectives and sets the marker images and button state. A click passes this object to the
 * quest window's panel, which reads the dictionaries and calls CheckQuestDone again.
 */
using static BrivaVia.Lantelin;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class QuestGiver : MonoBehaviour
{
    public int Questgiver_ID;
    public List<PrefabManager.HERO_TYPE> EnemyType;
    public List<System.Int32> EnemyCount;
    public List<EncounterReward.REWARD_TYPE> RewardType;
    public List<System.Int32> RewardAmount;
    public GameObject Questionmark_Image;
    public GameObject Exclamationmark_Image;
    public GameObject Done_Image;
    public Button Questgiver_Button;

    public Dictionary<PrefabManager.HERO_TYPE, System.Int32> Objectives = new Dictionary<PrefabManager.HERO_TYPE, int>();
    public Dictionary<EncounterReward.REWARD_TYPE, System.Int32> Rewards = new Dictionary<EncounterReward.REWARD_TYPE, int>();

    /// <summary>
    /// Pairs the lists by index, so EnemyCount and RewardAmount need at least as many entries as
    /// their type lists. A repeated type makes Dictionary.Add throw. The final call sets the
    /// markers as soon as the object wakes.
    /// </summary>
    private void Awake()
    {
        for (int i = 0; i < EnemyType.Count; i++)
        {
            Objectives.Add(EnemyType[i], EnemyCount[i]);
        }
        for (int i = 0; i < RewardType.Count; i++)
        {
            Rewards.Add(RewardType[i], RewardAmount[i]);
        }
        CheckQuestDone();
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Loads objectives for this quest giver
    /// </summary>
    public void LoadObjectives()
    {
        GUIManagerCM.instance.SinglePlayerMapWindow.QuestWindow.SetPanel(this);
    }

    /// <summary>
    /// Behaviour when Quest Giver button is clicked
    /// </summary>
    public void QuestGiverClicked()
    {
        LoadObjectives();
    }

    /// <summary>
    /// Returns whether this quest is completed
    /// </summary>
    /// <returns></returns>
    public bool CheckQuestDone()
    {
        // Starts true so a quest with no objectives counts as done. Any single objective short of
        // its count clears it.
        bool isDone = true;

        foreach (KeyValuePair<PrefabManager.HERO_TYPE, int> item in Objectives)
        {
            ObscuredInt pocet;
            // The kill record is looked up by enemy type, and its element 1 is used as the count.
            // With no record the count is 0, so an objective of 5 leaves the quest undone.
            if (PlayerManagerCM.instance.EnemiesKilled_Current.GetPropsForItem((int)item.Key, 0) != null)
                pocet = PlayerManagerCM.instance.EnemiesKilled_Current.GetPropsForItem((int)item.Key, 0)[1];
            else
                pocet = 0;

            if (pocet < item.Value)
            {
                isDone = false;
            }
        }
        if (PlayerManagerCM.instance.QuestgiversStatus_Current.GetPropsForItem(Questgiver_ID, 0) != null)
        {
            // Element 1 equal to 1 marks the quest as claimed: only the done image shows and the
            // button is disabled. Values other than 0 or 1 leave the markers unchanged.
            if (PlayerManagerCM.instance.QuestgiversStatus_Current.GetPropsForItem(Questgiver_ID, 0)[1] == 1)
            {
                Done_Image.SetActive(true);
                Questgiver_Button.interactable = false;
                Questionmark_Image.SetActive(false);
                Exclamationmark_Image.SetActive(false);
            }
            else if (PlayerManagerCM.instance.QuestgiversStatus_Current.GetPropsForItem(Questgiver_ID, 0)[1] == 0)
            {
                Done_Image.SetActive(false);
                Questgiver_Button.interactable = true;
                Questionmark_Image.SetActive(isDone);
                Exclamationmark_Image.SetActive(!isDone);
            }
        }
        else
        {
            Done_Image.SetActive(false);
            Questgiver_Button.interactable = true;
            Questionmark_Image.SetActive(isDone);
            Exclamationmark_Image.SetActive(!isDone);
        }

        // Returns only the objective result, so it is also true for a quest that was already
        // claimed.
        return isDone;
    }
}
