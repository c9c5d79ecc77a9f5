using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Chat_Entry : MonoBehaviour {

	[HideInInspector]
	public string PlayfabID;
	public Text PlayerName;
	public Text Body;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SetupEntry(){

	}

	/// <summary>
	/// Opens the inspect window for the sender's PlayfabID, parented under the main menu screen.
	/// </summary>
	public void ButtonClicked(){

		GUIManagerCM.instance.SpawnInspectWindow (GUIManagerCM.instance.MainMenu_Screen.transform, PlayfabID);

	}

}
