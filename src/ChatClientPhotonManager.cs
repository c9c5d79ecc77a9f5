/*
 * Connects the player to Photon Chat and relays the general channel to the ChatPanel.
 * ChatButtonClicked calls Connect only while not initialized, authenticating with the PlayFab ID
 * and a token from PlayfabManagerCM. OnConnected then subscribes to channel_general. Update must
 * keep calling Service for the connection to progress and for callbacks to arrive. Outgoing text
 * has its semicolons removed, is censored and is packed as name;id;text;power, and OnGetMessages
 * trims the channel to its last 30 messages before handing them to the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using ExitGames.Client.Photon.Chat;



public class ChatClientPhotonManager : MonoBehaviour, IChatClientListener {
	
	public enum CHAT_STATE
	{
		GLOBAL,
		GUILD
	}


	public ChatPanel ChatWindow;
	/// <summary>
	/// This state is separate from ChatPanel's own CHAT_STATE; only this one decides where
	/// SendPhotonMessage publishes.
	/// </summary>
	CHAT_STATE chatState;




	#region PublicFields

	bool initialized = false;
	public ChatClient ChatClientPhoton;

	public string PhotonAppID; // the Chat AppId from your dashboard


	public CHAT_STATE ChatState{
		set{ chatState = value;}
		get{ return chatState;}
	}

	private Censor censor;
	#endregion

	private static ChatClientPhotonManager _instance;
	/// <summary>
	/// The instance is looked up in the scene on first access and cached; the getter returns null
	/// if no such object exists.
	/// </summary>
	public static ChatClientPhotonManager instance{
		get{

			if (_instance == null) {
				_instance = FindObjectOfType <ChatClientPhotonManager> ();
			}
			return _instance;
		}
	}

	public void ChangeChatState(int state){

		// The int is cast without a range check, e.g. 1 becomes GUILD.
		chatState = (CHAT_STATE)state;

	}

	void Start () {



		ChatState = CHAT_STATE.GLOBAL;
		
		IList<string> strs = new List<string>() {"ass","asshole","fuck**","bitch***","shit****","dick***","bullshit","crap","piss","dick","cock","pussy","fag","bastard","slut","douche","darn","sex","cunt","penis","vagina",
			"bitchy","bitch**"};
		
		// The censor is created only here, so SendPhotonMessage relies on Start having run first.
		censor = new Censor(strs);

	}

	// Update is called once per frame
	void Update () {
		if (ChatClientPhoton != null)
		{
			ChatClientPhoton.Service(); // make sure to call this regularly! it limits effort internally, so calling often is ok!
		}
	}

	public void SendPhotonMessage(string message){
		
		// Only the exactly empty string is skipped; text made only of whitespace is still sent.
		if (message != string.Empty) {

			message = System.Text.RegularExpressions.Regex.Replace(message, ";", string.Empty); // remove ; from  message becouse its key splitter
			message = censor.CensorText (message); // change bad words

			if (ChatState == CHAT_STATE.GLOBAL) {

				// The payload is name;PlayfabID;text;power. ChatPanel.ShowMessages splits on ';'
				// and keeps only four-part entries, which is why semicolons are stripped from the
				// text. The GUILD branch sends nothing.
				ChatClientPhoton.PublishMessage ("channel_general", PlayerManagerCM.instance.PlayerTitleName + ";" + PlayerManagerCM.instance.PlayfabID + ";" + message + ";" + ChatWindow.PlayerTotalPower.ToString());
			} else if (ChatState == CHAT_STATE.GUILD) {
			}
		}
	}

	public void ChatButtonClicked(){
		if (!initialized) {
			Connect ();
		}
	}

	public void Connect(){
		// Each call builds a new client that replaces the previous one, including reconnects
		// started from DebugReturn.
		ChatClientPhoton = new ChatClient(this, ExitGames.Client.Photon.ConnectionProtocol.Udp);
		initialized = true;


		var authValues = new AuthenticationValues (PlayerManagerCM.instance.PlayfabID);
		authValues.AuthType = CustomAuthenticationType.Custom;

		authValues.AddAuthParameter ("username", authValues.UserId);
		authValues.AddAuthParameter("token", PlayfabManagerCM.instance.PhotonAuthToken);

		ChatClientPhoton.AuthValues = authValues; // register authetnif  values

		ChatClientPhoton.ChatRegion = "US";
		ChatClientPhoton.Connect(PhotonAppID, "1.0", authValues);
	}

	public void SubscribeToGeneralChat (){

		// Asks for the last 30 messages of history, the same limit OnGetMessages trims to.
		ChatClientPhoton.Subscribe(new string[] { "channel_general" } , 30);

		ChatClientPhoton.SetOnlineStatus(ChatUserStatus.Online); // You can set your online state (without a mesage).

	}

	public void DebugReturn(ExitGames.Client.Photon.DebugLevel level, string message){

		Debug.Log ("Photon Debug : " + level.ToString() + "Message: " + message);
	
		Debug.Log("Je to disconnect errro?: " +   string.Equals(message, "PublishMessage called while not connected to front end server.").ToString());
		// A reconnect happens only for this exact message logged at ERROR level.
		if(level == ExitGames.Client.Photon.DebugLevel.ERROR  &&  string.Equals (message, "PublishMessage called while not connected to front end server.") ){
			Debug.Log("Reconnecting to Photon because of error!:" );
			Connect ();
		}
	}

	public void OnDisconnected(){

		Debug.Log("Photon : Disconnected!" );
		// Clearing the flag lets the next ChatButtonClicked call Connect again.
		initialized = false;
	}

	public void OnConnected(){
		
		SubscribeToGeneralChat ();
	}

	public void OnChatStateChange(ChatState state){
		Debug.Log("Photon state change : " + state.ToString() );
	}

	public void OnGetMessages(string channelName, string[] senders, object[] messages){
		if (channelName == "channel_general") {

			ChatChannel publicChannel = ChatClientPhoton.PublicChannels["channel_general"];

			if(publicChannel.Messages.Count > 30){ // if there are more than 30 messages in list, delete Older ones

				// Keeps the newest 30; for example, 34 stored messages gives RemoveRange(0, 4),
				// which drops the four oldest.
				publicChannel.Messages.RemoveRange (0, publicChannel.Messages.Count  - 30);

			}

			ChatWindow.ShowMessages (publicChannel.Messages);//show new messages list

		}

	}
	public void OnPrivateMessage(string sender, object message, string channelName){

	}

	public void OnSubscribed(string[] channels, bool[] results){

		Debug.Log ("Photon subscribed : " );

		string temp= string.Empty;
		for (int i = 0; i < channels.Length; i++) {

			temp += channels [i] + "="+ channels[i] + ", ";
		}
		Debug.Log (temp);
	}

	public void OnUnsubscribed(string[] channels){
		Debug.Log ("Photon OnUnsubscribed");
	}

	public void OnStatusUpdate(string user, int status, bool gotMessage, object message){
		Debug.Log ("Status change for: " + user + " to: " + status);
	}

}
