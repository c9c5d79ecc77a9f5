/*
 * Shows the chat window and renders the general channel's messages. ShowChatButon_Clicked sums the
 * equipment power of the warrior and of each unlocked mage or priest into PlayerTotalPower, which
 * ChatClientPhotonManager appends to every sent message. ShowMessages rebuilds the list from
 * scratch, turning each name;id;text;power string into a Chat_Entry. SendButtonClicked forwards
 * the input and, when Food is zero or less, locks sending for a countdown run by TimerTick.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChatPanel : MonoBehaviour {


	public Button Send_Buttton;
	public Text Send_Text;
	public Text SendTimer_Text;


	public GameObject ChatWindow_GO;

	public Toggle ChatPopups_Toggle;

	/// <summary>
	/// Seconds left in the send lockout; TimerTick puts it back to 30 when it reaches 0 so the next
	/// lockout starts in full.
	/// </summary>
	private int TimerSecondsLeft = 30;
	public int PlayerTotalPower;

	public enum CHAT_STATE{
		GLOBAL,
		GUILD
	}


	CHAT_STATE chatState;

	public CHAT_STATE ChatState {
		get{ return chatState;}
		set{ chatState = value;}
	}


	public void ChangeChatState(int state){

		chatState = (CHAT_STATE)state;

	}

	bool initialized = false;

	// Use this for initialization
	void Start () {
		ChatState = CHAT_STATE.GLOBAL;
	}

	public GameObject Important_GO;
	public InputField Message_Input;
	public GameObject ChatBox;
	public GameObject ChatEntryPrebaf;
	public GameObject ChatStatusEntryPrebaf;

	public void SendButtonClicked(){

		ChatClientPhotonManager.instance.SendPhotonMessage (Message_Input.text);

		Message_Input.text = string.Empty;

		// The lockout starts only when the Food amount is zero or less.
		if (BrivaVia.Lantelin.Currency.Food.Amount <= 0) {

			Send_Buttton.interactable = false;
			SendTimer_Text.gameObject.SetActive (true);
			Send_Text.gameObject.SetActive (false);
			// The first tick fires at once, so the label shows 29s as soon as sending is locked.
			InvokeRepeating ("TimerTick", 0f, 1f);
		}


	}

	public void ShowMessages(List<object> messages){

		Important_GO.SetActive (true);

		// Every call clears all existing entries and rebuilds them from the full list.
		foreach (Transform child in ChatBox.transform) {

			Destroy (child.gameObject);

		}

		GameObject chatEntry = null;

		for (int i = 0; i < messages.Count; i++) {

			string[] split = messages[i].ToString ().Split (new char[]{ ';' });

			// Messages that do not split into exactly four parts are skipped without notice.
			if (split.Length == 4) {


				// Only the newest message can pop up, and only while the chat window is closed and
				// popups are enabled.
				if(i == messages.Count - 1){

					if (!ChatWindow_GO.activeSelf && PlayerManagerCM.instance.ChatPopupsEnabled) {
						GUIManagerCM.instance.ShowGameMessage (false, "<color=\"orange\">" + split [0].ToString () + "</color> " + split [2]);
					}
				}

				chatEntry = Instantiate (ChatEntryPrebaf);

				Chat_Entry chatEntryScript = chatEntry.GetComponent<Chat_Entry> ();

				chatEntryScript.Body.text = FormatMessage(split [2]);
				chatEntryScript.PlayerName.text = split [0].ToString () +"(<color=\"purple\">" + split[3].ToString() + "</color>)";
				chatEntryScript.PlayfabID = split [1];

				chatEntryScript.SetupEntry ();

				chatEntry.transform.SetParent (ChatBox.transform);
				chatEntry.transform.localScale = new Vector3 (1f, 1f, 1f);
				chatEntry.transform.SetAsLastSibling ();
			}
		}
		LayoutRebuilder.ForceRebuildLayoutImmediate ((RectTransform)ChatBox.transform);
	}

	/// <summary>
	/// Breaks long text into lines of at most 75 characters. counter counts characters since the
	/// last break. If a space appears while counter is between 71 and 75, a newline goes after it.
	/// If counter reaches 75 with no such space, "-\n" goes before the current character. For
	/// example, 200 letters with no spaces get breaks before indexes 75 and 150.
	/// </summary>
	string FormatMessage (string _message){

		int maxWords = 5;

		int characterMax = 75;
		string newMessage = _message;

		int counter = 0;
		// This is the offset between positions in _message and in newMessage, increased by each
		// inserted break.
		int inserted = 0;

		for (int i = 0; i < _message.Length; i++) {

			for (int w = 0; w < maxWords; w++) {

				if (counter == (characterMax - w) && char.IsWhiteSpace (_message [i])) {
					newMessage = newMessage.Insert (i + 1 + inserted, "\n");
					inserted += 1;
					counter = 0;
					w = maxWords;
				}
			}


			if (counter == characterMax) {
				
				newMessage = newMessage.Insert (i + inserted, "-\n");
				inserted += 2;
				counter = 0;
			}

			counter++;
		}


		return newMessage;
	}

	public void BackButtonClicked(){

		Important_GO.SetActive (false);
		GUIManagerCM.instance.MM_Doll_GO.SetActive (true);
		ChatWindow_GO.SetActive (false);
	}

	public void ShowChatButon_Clicked () {

		#region CalculatePower
		// The mage and the priest add power only when unlocked, using the same Hero_Unlocks
		// indices as the hero screen.
		int HeroMage_Power = 0;
		int HeroPriest_Power = 0;


		if (PlayerManagerCM.instance.Hero_Unlocks.GetItems_List()[1] == "1") {
			HeroMage_Power  = UtilsManager.instance.SetupHeroEquip (PlayerManagerCM.instance.PlayerEquip_Mage).GetTotalEquipPower();
		}

		if (PlayerManagerCM.instance.Hero_Unlocks.GetItems_List()[2] == "1") {
			HeroPriest_Power  = UtilsManager.instance.SetupHeroEquip (PlayerManagerCM.instance.PlayerEquip_Priest).GetTotalEquipPower();
		}

		PlayerTotalPower = UtilsManager.instance.SetupHeroEquip (PlayerManagerCM.instance.PlayerEquip_Warrior).GetTotalEquipPower() + HeroMage_Power + HeroPriest_Power;
		#endregion CalculatePower

		ChatPopups_Toggle.isOn = PlayerManagerCM.instance.ChatPopupsEnabled;
		ChatWindow_GO.SetActive (true);

		GUIManagerCM.instance.MM_Doll_GO.SetActive (false);

		LayoutRebuilder.ForceRebuildLayoutImmediate ((RectTransform)ChatBox.transform);

	}

	public void ChatPopupsToggled(bool toggle){
		PlayerManagerCM.instance.ChatPopupsEnabled = toggle;
		// Saved as 1 or 0 under the key ChatPopups.
		PlayerPrefs.SetInt ("ChatPopups", (toggle) ? 1 : 0);
	}

	public void TimerTick() {
		TimerSecondsLeft--;
		SendTimer_Text.text = TimerSecondsLeft.ToString () + "s";
		if (TimerSecondsLeft <= 0) {
			Send_Buttton.interactable = true;
			SendTimer_Text.gameObject.SetActive (false);
			Send_Text.gameObject.SetActive (true);
			// CancelInvoke with no arguments stops every pending Invoke on this component, not
			// only TimerTick.
			CancelInvoke();
			TimerSecondsLeft = 30; //do not forget this!
		}
	}

}
