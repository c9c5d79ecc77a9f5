/*
 * Lets the player regenerate a chapter's encounters, free while free refreshes remain and for Gold
 * after that. A click opens the shared prompt window. Its OK action spends a free refresh or the
 * Gold, resets each listed EncounterGenerator, saves the encounter strings to PlayFab and updates
 * the price and free-count display.
 */
using static BrivaVia.Lantelin;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using Random = UnityEngine.Random;

public class RefreshChapterButton : MonoBehaviour
{
	public int RegenerationCost;
	public Text Price_Text;
	public Text Free_Text;
	public GameObject Price_GO;
	public List<EncounterGenerator> EncountersToRegenerate;

	// Use this for initialization
	void Start ()
	{
		Price_Text.text = GetRefreshCost().ToString(PrefabManager.instance.myStringFormat);
	}

	// Update is called once per frame
	void Update ()
	{	
	}

	//returns refresh cost
	int GetRefreshCost()
	{
		// Paid refreshes keep lowering the free count below zero, so each one raises the price.
		// With RegenerationCost 100, a count of 0 costs 100, -1 costs 200 and -2 costs 300.
		return RegenerationCost * (Math.Abs((int)PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable) + 1);
	}
	//function executed after ok button in prompt window is clicked
	void RefreshChapterOKClicked()
	{
		if (PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable > 0)
		{
			PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable--;
			PlayfabManagerCM.instance.SaveDataToPlayfab("NumberOfFreeChapterRefreshesAvailable", PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable.ToString(), true);
			RefreshChapter();
		}
		else
		{
			if (Currency.Gold.Amount >= GetRefreshCost())
			{
				// Gold is taken before the decrement on the next line, so the charge matches the
				// price shown in the prompt. In the reverse order it would charge the next, higher
				// price.
				Currency.Gold.Amount -= GetRefreshCost();
				PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable--;
				PlayfabManagerCM.instance.SaveDataToPlayfab("NumberOfFreeChapterRefreshesAvailable", PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable.ToString(), true);
				RefreshChapter();
			}
			else
			{
				GUIManagerCM.instance.ShowGameMessage(false, "Not enough<color=\"yellow\"> Gold</color>!");
			}
		}
		UpdateButton();
	}

	/// <summary>
	/// Refreshes chapter
	/// </summary>
	void RefreshChapter()
	{
		// Each generator's data is reset for its own ID and written back to the player manager
		// strings before SetupEncounter rebuilds it. The three strings are saved once, after the
		// loop.
		foreach (EncounterGenerator item in EncountersToRegenerate)
		{
			item.EncounterData.CreateNewEmptyInfo(item.EncounterData.EncounterID);
			item.EncounterData.SaveEncounterDataToPlayerManagerStrings();
			item.SetupEncounter();
		}
		PlayfabManagerCM.instance.SaveDataToPlayfab("Singleplayer_Encounters_Info", PlayerManagerCM.instance.Singleplayer_Encounters_Info.Items_string); //save encounters info
		PlayfabManagerCM.instance.SaveDataToPlayfab("Singleplayer_Encounters_Rewards", PlayerManagerCM.instance.Singleplayer_Encounters_Rewards.Items_string); //save encounters rewards
		PlayfabManagerCM.instance.SaveDataToPlayfab("Singleplayer_Encounters_Enemies", PlayerManagerCM.instance.Singleplayer_Encounters_Enemies.Items_string); //save encounters enemies
		GUIManagerCM.instance.ShowGameMessage(false, "Encounters refreshed!");
	}

	/// <summary>
	/// Behaviour when refresh chapter button is clicked
	/// </summary>
	public void ButtonClicked()
	{
		if (PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable > 0)
			GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Refresh Chapter", "Do you really want to refresh chapter encounters?", () => { RefreshChapterOKClicked(); });
		else
		{
			// The price in the message is computed at click time. Both branches send OK to the
			// same handler, which checks the free count again.
			GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Refresh Chapter", "Do you really want to refresh chapter encounters for<color=\"yellow\"> " + GetRefreshCost().ToString(PrefabManager.instance.myStringFormat) + " Gold</color>?", () => { RefreshChapterOKClicked(); });
		}
	}

	public void UpdateButton()
	{
		Price_Text.text = GetRefreshCost().ToString(PrefabManager.instance.myStringFormat);
		// The price shows at zero or below and the Free(n) text only above zero, so exactly one of
		// them is visible.
		Price_GO.SetActive(PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable <= 0);
		Free_Text.gameObject.SetActive(PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable > 0);
		Free_Text.text = "Free(" + PlayerManagerCM.instance.NumberOfFreeChapterRefreshesAvailable.ToString() + ")";
	}

	/// <summary>
	/// Updates the display whenever the button becomes active, so it shows the current free count.
	/// </summary>
	public void OnEnable()
	{
		UpdateButton();
	}
}
