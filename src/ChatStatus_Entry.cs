/*
 * Colors a status image by a CHAT_STATUS value, using one color set in the inspector per state.
 * SetStatus is the only behavior, and a value outside the three named states leaves the current
 * color unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatStatus_Entry : MonoBehaviour {

	public Text PlayerName;

	public Color Online_Chatting_Color;
	public Color Online_Playing_Color;
	public Color Offline_Color;

	public Image Status_Image;

	#region CHAT_STATUS
	public enum CHAT_STATUS
	{
		ONLINE_PLAYING,
		ONLINE_CHATTING,
		OFFLINE
}
	#endregion CHAT_STATUS

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SetStatus(CHAT_STATUS status){
		switch (status) {
		case CHAT_STATUS.ONLINE_PLAYING:
			Status_Image.color = Online_Playing_Color;
			break;
		case CHAT_STATUS.ONLINE_CHATTING:
			Status_Image.color = Online_Chatting_Color;
			break;
		case CHAT_STATUS.OFFLINE:
			Status_Image.color = Offline_Color;
			break;
		default:
			break;
		}
	}

}
