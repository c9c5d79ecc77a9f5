/*
 * Drives the hero selection screen. Start writes both unlock prices into their labels.
 * ShowProfileScreen opens the screen only while no dungeon search is running, and
 * SetupProfileScreen shows either an unlock button or a choose button for the mage and the priest,
 * based on the Hero_Unlocks list. Unlocking goes through a confirmation prompt, then spends gold,
 * marks the hero's entry "1", saves the list to PlayFab and swaps the buttons. Choosing a hero
 * sets PlayerManagerCM's HeroType, rebuilds the hero, saves the choice and returns to the main
 * menu.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CharacterChangeScreen : MonoBehaviour
{

	public CharacterDoll Doll_Warrior;
	public CharacterDoll Doll_Mage;
	public CharacterDoll Doll_Priest;

	public GameObject Doll_Warrior_GO;
	public GameObject Doll_Mage_GO;
	public GameObject Doll_Pries_GO;

	/// <summary>
	/// Prices in gold: Start shows them formatted, the prompt text shows them raw, and UnlockMage
	/// and UnlockPriest compare them against the Gold amount.
	/// </summary>
	public const int MAGE_UNLOCK_PRICE = 10000;
	public const int PRIEST_UNLOCK_PRICE = 20000;

	public Button Mage_Unlock_Button;
	public Button Mage_Choose_Button;
	public Button Priest_Unlock_Button;
	public Button Priest_Choose_Button;

	public Text MageUnlockPrice_Text;
	public Text PriestUnlockPrice_Text;

	void Start () {
		MageUnlockPrice_Text.text = MAGE_UNLOCK_PRICE.ToString (PrefabManager.instance.myStringFormat);
		PriestUnlockPrice_Text.text = PRIEST_UNLOCK_PRICE.ToString (PrefabManager.instance.myStringFormat);
	}
	


	void Update () {
		
	}

	public void ShowProfileScreen(){

		// Changing hero is blocked while a dungeon search is running; the screen then stays closed
		// and a message tells the player to leave the party.
		if (!MultiplayerManager.instance.IsLookingForDungeon) {
			// Buttons and dolls are set up before the screen is activated.
			SetupProfileScreen ();
			gameObject.SetActive (true);

			GUIManagerCM.instance.MainMenu_Screen.SetActive (false);
			GUIManagerCM.instance.CharacterChangeWindow.gameObject.SetActive (true);

		} else {
			GUIManagerCM.instance.ShowGameMessage (true, "Dungeon Finder in progress. If you want to change character, leave party first.");
		}

	}

	public void SetupProfileScreen(){

		Debug.Log ("PlayerManagerCM.instance.Hero_Unlocks: " + PlayerManagerCM.instance.Hero_Unlocks.Items_string);

		// Hero_Unlocks is read by index: 1 is the mage and 2 the priest. "0" shows the unlock
		// button and "1" shows the choose button, so any other value hides both. Index 0 is not
		// read here.
		Mage_Unlock_Button.gameObject.SetActive(PlayerManagerCM.instance.Hero_Unlocks.GetItems_List()[1] == "0");
		Mage_Choose_Button.gameObject.SetActive(PlayerManagerCM.instance.Hero_Unlocks.GetItems_List()[1] == "1");

		Priest_Unlock_Button.gameObject.SetActive(PlayerManagerCM.instance.Hero_Unlocks.GetItems_List()[2] == "0");
		Priest_Choose_Button.gameObject.SetActive(PlayerManagerCM.instance.Hero_Unlocks.GetItems_List()[2] == "1");


		PrefabManager.instance.SetupProfileScreenDolls ();

	}

	public void HeroChoosenWarrior(){
		// HeroType is set first because SaveHeroTypeChoosen reads it to decide what to store.
		PlayerManagerCM.instance.HeroType = PrefabManager.HERO_TYPE.WARRIOR;
		PlayerManagerCM.instance.SetupHero ();

		SaveHeroTypeChoosen ();

		GUIManagerCM.instance.MainMenu_Screen.SetActive (true);
		gameObject.SetActive (false);

		GUIManagerCM.instance.ShowGameMessage (false, "Warrior chosen");

		GUIManagerCM.instance.PlayerClass_MM_Text.text = "Warrior";

		GUIManagerCM.instance.MM_Doll_GO.SetActive (true);
	}

	public void HeroChoosenMage(){
		
		PlayerManagerCM.instance.HeroType = PrefabManager.HERO_TYPE.MAGE;
		PlayerManagerCM.instance.SetupHero ();

		SaveHeroTypeChoosen ();

		GUIManagerCM.instance.MainMenu_Screen.SetActive (true);
		gameObject.SetActive (false);

		GUIManagerCM.instance.ShowGameMessage (false, "Mage chosen");
		GUIManagerCM.instance.PlayerClass_MM_Text.text = "Mage";

		GUIManagerCM.instance.MM_Doll_GO.SetActive (true);
	}

	public void HeroChoosenPriest(){
		
		PlayerManagerCM.instance.HeroType = PrefabManager.HERO_TYPE.PRIEST;
		PlayerManagerCM.instance.SetupHero ();

		SaveHeroTypeChoosen ();

		GUIManagerCM.instance.MainMenu_Screen.SetActive (true);
		gameObject.SetActive (false);

		GUIManagerCM.instance.ShowGameMessage (false, "Priest chosen");
		GUIManagerCM.instance.PlayerClass_MM_Text.text = "Priest";

		GUIManagerCM.instance.MM_Doll_GO.SetActive (true);
	}

	void SaveHeroTypeChoosen(){
		// The hero is saved under the key HeroType_Choosen as the HERO_TYPE value cast to int and
		// turned into text.
		PlayfabManagerCM.instance.SaveDataToPlayfab ("HeroType_Choosen", ((int)PlayerManagerCM.instance.HeroType).ToString (), true);
	}

	public void UnlockMageButtonClicked(){
		// UnlockMage is passed as the confirm callback and null as the other one, so nothing is
		// spent until the player confirms.
		GUIManagerCM.instance.PromptWindow.ShowPromptWindow ("Unlock Mage", "Do you really want to unlock Mage character for "+ MAGE_UNLOCK_PRICE.ToString() + " Gold ?",UnlockMage,null);
	}

	public void UnlockPriestButtonClicked(){
		GUIManagerCM.instance.PromptWindow.ShowPromptWindow ("Unlock Priest", "Do you really want to unlock Priest character for " + PRIEST_UNLOCK_PRICE.ToString () + " Gold ?", UnlockPriest, null);
	}

	void UnlockMage(){

		// The check is inclusive: with exactly 10000 gold the unlock succeeds and leaves 0.
		// Without enough gold, nothing is changed or saved.
		if (BrivaVia.Lantelin.Currency.Gold.Amount >= MAGE_UNLOCK_PRICE) {
			BrivaVia.Lantelin.Currency.Gold.SubtractCurrency (MAGE_UNLOCK_PRICE, null);

			// The mage is marked unlocked in memory, then the whole Hero_Unlocks string is saved
			// to PlayFab under the key Hero_Unlocks.
			PlayerManagerCM.instance.Hero_Unlocks.GetItems_List () [1] = "1";
			PlayfabManagerCM.instance.SaveDataToPlayfab ("Hero_Unlocks", PlayerManagerCM.instance.Hero_Unlocks.Items_string, false);
			AudioManager.instance.PlayAudio (AudioManager.AUDIO_TYPE.VICTORY);
			GUIManagerCM.instance.ShowGameMessage (true, "Mage Unlocked!");

			// The buttons are swapped directly rather than by rerunning SetupProfileScreen.
			Mage_Unlock_Button.gameObject.SetActive (false);
			Mage_Choose_Button.gameObject.SetActive (true);

		} else {
			GUIManagerCM.instance.ShowGameMessage (false, "Not enough Gold!");
		}

	}

	void UnlockPriest(){
		// Same flow as UnlockMage, using the priest price and index 2 of Hero_Unlocks.
		if (BrivaVia.Lantelin.Currency.Gold.Amount >= PRIEST_UNLOCK_PRICE) {
			BrivaVia.Lantelin.Currency.Gold.SubtractCurrency (PRIEST_UNLOCK_PRICE, null);

			PlayerManagerCM.instance.Hero_Unlocks.GetItems_List () [2] = "1";

			PlayfabManagerCM.instance.SaveDataToPlayfab ("Hero_Unlocks", PlayerManagerCM.instance.Hero_Unlocks.Items_string, false);
			AudioManager.instance.PlayAudio (AudioManager.AUDIO_TYPE.VICTORY);
			GUIManagerCM.instance.ShowGameMessage (true, "Priest Unlocked!");

			Priest_Unlock_Button.gameObject.SetActive (false);
			Priest_Choose_Button.gameObject.SetActive (true);

		} else {
			GUIManagerCM.instance.ShowGameMessage (false, "Not enough Gold!");
		}
	}
}
