/*
 * Lists the objectives of the QuestGiver last passed to SetPanel and pays out its rewards.
 * SetPanel builds one Objective row per objective and enables Claim only when the kill objectives
 * are met. ClaimButtonClicked checks this again, grants each reward through PlayerManagerCM and
 * marks the giver as claimed. It then saves the status to PlayFab under a key for the current hero
 * type and hides the panel.
 */
using static BrivaVia.Lantelin;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuestInfoPanel : MonoBehaviour
{
    public GameObject ObjectivesList_GO;
    public Button Claim_Button;

    /// <summary>
    /// Set by SetPanel, so SetPanel must run before ClaimButtonClicked.
    /// </summary>
    QuestGiver CurrentQuestGiver;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fills the panel with quest information
    /// </summary>
    /// <param name="questGiver">Quest Giver</param>
    public void SetPanel(QuestGiver questGiver)
    {
        CurrentQuestGiver = questGiver;
        //destroy current objectives
        for (int i = 0; i < ObjectivesList_GO.transform.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so childCount and the child indices
            // stay unchanged while this loop runs.
            Destroy(ObjectivesList_GO.transform.GetChild(i).gameObject);
        }
        //create new objectives
        foreach (var item in questGiver.Objectives)
        {
            GameObject index = Instantiate(PrefabManager.instance.ObjectivePrefab) as GameObject;
            Objective objective = index.GetComponent<Objective>();
            index.transform.SetParent(ObjectivesList_GO.transform);
            // The fields are assigned before Setup so the row is built from this objective's enemy
            // type and required count.
            objective.KillCountMax = item.Value;
            objective.EnemyType = item.Key;
            objective.Setup();

        }
        Claim_Button.interactable = questGiver.CheckQuestDone();
    }

    /// <summary>
    /// Behaviour when Claim button is clicked, if quest is done, gives rewards
    /// </summary>
    public void ClaimButtonClicked()
    {
        if (CurrentQuestGiver.CheckQuestDone())
        {
            foreach (var item in CurrentQuestGiver.Rewards)
            {
                PlayerManagerCM.instance.GiveReward(item.Key, item.Value);
            }
            // An existing status entry has its element 1 set to 1. Otherwise a new two-element
            // entry of giver ID and 1 is appended, which is the form QuestGiver.CheckQuestDone
            // reads.
            if (PlayerManagerCM.instance.QuestgiversStatus_Current.GetPropsForItem(CurrentQuestGiver.Questgiver_ID, 0) != null)
                PlayerManagerCM.instance.QuestgiversStatus_Current.GetPropsForItem(CurrentQuestGiver.Questgiver_ID, 0)[1] = 1;
            else
            {
                List<ObscuredInt> item = new List<ObscuredInt>();
                item.Add(CurrentQuestGiver.Questgiver_ID);
                item.Add(1);
                PlayerManagerCM.instance.QuestgiversStatus_Current.GetItems_List().Add(item);
            }
            // Hero types other than these three are not saved here.
            if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.WARRIOR)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("QuestgiversStatus_Warrior", PlayerManagerCM.instance.QuestgiversStatus_Current.Items_string); //save quest givers status
            }
            else if
                (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.MAGE)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("QuestgiversStatus_Mage", PlayerManagerCM.instance.QuestgiversStatus_Current.Items_string); //save quest givers status
            }
            else if (PlayerManagerCM.instance.HeroType == PrefabManager.HERO_TYPE.PRIEST)
            {
                PlayfabManagerCM.instance.SaveDataToPlayfab("QuestgiversStatus_Priest", PlayerManagerCM.instance.QuestgiversStatus_Current.Items_string); //save quest givers status
            }
            gameObject.SetActive(false);
        }
        // Runs whether or not the claim happened. The next call switches the giver's markers to
        // their claimed state.
        GUIManagerCM.instance.ShowRewardsEffect();
        CurrentQuestGiver.CheckQuestDone();

    }


}
