/*
 * Runs the single-player encounter map. It initializes the map window on Start, sets up every
 * EncounterGenerator in Encounters_All from the player manager's stored strings, and writes
 * encounter state back through PlayfabManagerCM. Finishing and resetting both change the encounter
 * data first and serialize it into PlayerManagerCM's strings. Only after that do they set the
 * encounters up again and push those strings under their keys.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SingleplayerManager : MonoBehaviour {

	public Button Map_Back;

	public Button Map_Chapter_1;
	public Button Map_Chapter_2;
	public Button Map_Chapter_3;
	public Button Map_Chapter_4;
	public Button Map_Chapter_5;
	public Button Map_Chapter_6;
	public Button Map_Unlock;
	public Button Map_ElvenWoods;


	public Button Chapter1_Encounter1;
	public Button Chapter1_Encounter2;
	public Button Chapter1_Encounter3;
	public Button Chapter1_Encounter4;
	public Button Chapter1_Encounter5;
	public Button Chapter1_Encounter6;
	public Button Chapter1_Encounter7;
	public Button Chapter1_Encounter8;
	public Button Chapter1_Encounter9;
	public Button Chapter1_Encounter10;
	public Button Chapter1_Encounter11;

	public Button Chapter1_QuestGiver1;
	public Button Chapter1_QuestGiver2;
	public Button Chapter1_QuestGiver3;
	public Button Chapter1_QuestGiver4;
	public Button Chapter1_QuestGiver5;
	public Button Chapter1_QuestGiver6;
	public Button Chapter1_QuestGiver7;

	public Button Chapter1_Back;
	public Button EncounterFight_Back;

	public Button Encounter_Back;

	public Button RefreshEncounters_Back;

	public List<QuestGiver> QuestGiversList = new List<QuestGiver> ();

	public MainMap MapWindow;
	public EncounterPanel EncounterWindow;
	public QuestInfoPanel QuestWindow;

	public List<EncounterGenerator> Encounters_All = new List<EncounterGenerator>();
	public EncounterGenerator Encounter_Current;

	public List<EncounterReward> RewardList_CurrentEncounter = new List<EncounterReward>();
	public List<PrefabManager.HERO_TYPE> EnemyList_CurrentEncounter = new List<PrefabManager.HERO_TYPE>();

	void Start () {
		this.MapWindow.InitMap ();
	}

	void Update () {
	}

	public void LoadEncountersFromStrings() {

		foreach (EncounterGenerator e in this.Encounters_All) {
			e.SetupEncounter ();
		}
	}

	/// <summary>
	/// Requires Encounter_Current to be set. A curse's StatAlternation_Amount is zeroed before the
	/// type is overwritten with FINISHED, because after that line the curse check can no longer be
	/// made. Only the info key is saved here; the rewards and enemies keys are left as they were
	/// stored.
	/// </summary>
	public void SaveEncounterFinished() {
		if (Encounter_Current.EncounterData.EncounterType == EncounterGenerator.ENCOUNER_TYPE.CURSE) {
			Encounter_Current.EncounterData.StatAlternation_Amount = 0;
		}
		Encounter_Current.EncounterData.EncounterType = EncounterGenerator.ENCOUNER_TYPE.FINISHED;
		Encounter_Current.EncounterData.SaveEncounterDataToPlayerManagerStrings ();
		PlayfabManagerCM.instance.SaveDataToPlayfab ("Singleplayer_Encounters_Info", PlayerManagerCM.instance.Singleplayer_Encounters_Info.Items_string, false);
		this.LoadEncountersFromStrings ();
	}

	/// <summary>
	/// Asks every quest giver in QuestGiversList to recheck its quest state.
	/// </summary>
	public void UpdateQuestGivers() {
		foreach (QuestGiver q in QuestGiversList) {
			q.CheckQuestDone ();
		}
	}

	/// <summary>
	/// Resets every encounter to new empty info under its own EncounterID. LinkData is called
	/// before EncounterData is read, and each encounter is serialized and set up again in turn. All
	/// three keys are pushed once after the loop rather than per encounter.
	/// </summary>
	public void RefreshAllChapters() {
		foreach (EncounterGenerator e in this.Encounters_All) {
			e.LinkData ();
			e.EncounterData.CreateNewEmptyInfo (e.EncounterData.EncounterID);
			e.EncounterData.SaveEncounterDataToPlayerManagerStrings ();
			e.SetupEncounter ();
		}
		PlayfabManagerCM.instance.SaveDataToPlayfab ("Singleplayer_Encounters_Info", PlayerManagerCM.instance.Singleplayer_Encounters_Info.Items_string, false);
		PlayfabManagerCM.instance.SaveDataToPlayfab ("Singleplayer_Encounters_Rewards", PlayerManagerCM.instance.Singleplayer_Encounters_Rewards.Items_string, false);
		PlayfabManagerCM.instance.SaveDataToPlayfab ("Singleplayer_Encounters_Enemies", PlayerManagerCM.instance.Singleplayer_Encounters_Enemies.Items_string, false);
	}

	/// <summary>
	/// Starts the match through MultiplayerManager's single-player entry, then hides the encounter
	/// panel.
	/// </summary>
	public void FightButton_Clicked() {
		MultiplayerManager.instance.StartSingleplayerGame ();
		this.EncounterWindow.gameObject.SetActive (false);
	}

	/// <summary>
	/// Leaves the map by hiding this whole object and showing the main menu, then has
	/// MultiplayerManager check for opened games.
	/// </summary>
	public void BackButtonClicked() {
		this.gameObject.SetActive(false);
		GUIManagerCM.instance.MainMenu_Screen.SetActive(true);
		MultiplayerManager.instance.CheckForOpenedGames ();
	}
}
