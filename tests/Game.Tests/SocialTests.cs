/*
 * Drives chat, Facebook linking, the social links, the studio promotion and message, the rate-me
 * window and the admin transfer through the UI, clicking and typing into named scene objects with
 * Program.Command. StartOn logs in as the default device or a named one through GAME_DEVICE_ID and
 * skips a new player's tutorial, so each session begins at the main menu with a cleared log.
 * OtherChat builds a second Photon chat client in this process with another player's PlayFab id
 * and token, so messages can be checked on both sides. DataOf reads any player's user data by id
 * to compare accounts before and after a transfer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivaVia;
using ExitGames.Client.Photon;
using ExitGames.Client.Photon.Chat;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

public class SocialTests : GameTest
{
	/// <summary>
	/// A false result from Program.Command fails with the object's name as the message.
	/// </summary>
	static void Click(string name) { Assert.True(Program.Command(new[] { "click", name }), name); }

	static void Type(string name, string text) { Assert.True(Program.Command(new[] { "type", name, text }), name); }

	static int Gems { get { return Lantelin.Currency.Gems.Amount; } }

	/// <summary>Logs in on this data folder's device (null) or another one, and skips a new player's tutorial.</summary>
	static void StartOn(string device)
	{
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", device);
		// Log checks after this see only the current session's lines.
		PlayerLoop.Logged.Clear();
		StartMainScene();
		Run(0.5f);
		// Progress 0 marks a new player; skipping the tutorial makes later clicks reach the menus.
		if (PlayerManagerCM.instance.TutorialProgress == 0) Click("SkipTutorial_Button");
	}

	/// <summary>
	/// Passing true also collects entries on inactive objects.
	/// </summary>
	static string[] Bodies(ChatPanel panel) { return panel.ChatBox.GetComponentsInChildren<Chat_Entry>(true).Select(e => e.Body.text).ToArray(); }

	/// <summary>A second chat in this process: the game's chat manager with its own panel, signed in as the given player.</summary>
	static ChatClientPhotonManager OtherChat(string playFabId, string photonToken)
	{
		ChatClientPhotonManager chat = ChatClientPhotonManager.instance;
		var other = new GameObject("OtherChat").AddComponent<ChatClientPhotonManager>();
		// A copy of the game's chat window, so the second client's messages are listed apart from
		// the first's.
		other.ChatWindow = UnityEngine.Object.Instantiate(chat.ChatWindow.gameObject).GetComponent<ChatPanel>();
		other.ChatClientPhoton = new ChatClient(other, ConnectionProtocol.Udp) { ChatRegion = "US" };
		var auth = new AuthenticationValues(playFabId);
		auth.AddAuthParameter("username", playFabId);
		auth.AddAuthParameter("token", photonToken);
		// Authenticates with the same app id as the game's chat so both clients reach the same
		// channels.
		other.ChatClientPhoton.Connect(chat.PhotonAppID, "1.0", auth);
		Run(0.5f);
		return other;
	}

	[Fact]
	public void ChatListsTheCensoredMessageForSenderAndOtherClientAndPopsUpIncomingOnes()
	{
		// The second device's account is made first to get its id and token; the test then plays
		// on the default device.
		StartOn("second-device");
		string otherId = PlayerManagerCM.instance.PlayfabID, otherToken = PlayfabManagerCM.instance.PhotonAuthToken;
		StartOn(null);
		Click("Chat");
		Run(0.5f);
		ChatClientPhotonManager other = OtherChat(otherId, otherToken);

		// Listed words are starred whole, in any case; "bitch***" also takes longer words; parts of other words stay.
		Type("ChatMessage", "Hello ASS, Bitches; classy Sussex CRAP");
		Click("ChatSend");
		Run(0.5f);
		ChatPanel panel = ChatClientPhotonManager.instance.ChatWindow;
		// The sender sees exactly one entry, already censored, and the other client the same text.
		Assert.Equal(new[] { "Hello ***, ******* classy Sussex ****" }, Bodies(panel));
		Assert.Equal(Bodies(panel), Bodies(other.ChatWindow));
		// Sending clears the input.
		Assert.Equal("", panel.Message_Input.text);

		// Tapping the entry inspects its sender.
		panel.ChatBox.GetComponentInChildren<Chat_Entry>().GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
		Run(0.5f);
		PlayerInspect inspect = UnityEngine.Object.FindObjectOfType<PlayerInspect>();
		Assert.True(inspect.Main_GO.activeSelf);

		// With the window closed, an incoming message pops up, unless popups are toggled off (kept in the settings).
		Click("Chat_Back");
		other.SendPhotonMessage("hi there");
		Run(0.5f);
		// The message is listed even while the window is closed.
		Assert.Equal(2, Bodies(panel).Length);
		var popup = GUIManagerCM.instance.Messages_FSM.FsmVariables.FindFsmString("SmallMessageText");
		Assert.EndsWith(" hi there", popup.Value);
		Click("Chat");
		// Turns popups off.
		Click("ChatPopups");
		Click("Chat_Back");
		other.SendPhotonMessage("second");
		Run(0.5f);
		Assert.Equal(3, Bodies(panel).Length);
		// The popup still holds the earlier text, so "second" did not pop up.
		Assert.EndsWith(" hi there", popup.Value);
		// PlayerPrefs returns the default 1 when unset, so 0 shows the toggle was saved.
		Assert.Equal(0, PlayerPrefs.GetInt("ChatPopups", 1));
	}

	[Fact]
	public void PublishingWhileDisconnectedReconnects()
	{
		StartOn(null);
		Click("Chat");
		Run(0.5f);
		// The same player opens chat elsewhere: the server drops this connection.
		OtherChat(PlayerManagerCM.instance.PlayfabID, PlayfabManagerCM.instance.PhotonAuthToken);
		Assert.Contains("Photon : Disconnected!", PlayerLoop.Logged);

		// Publishing while disconnected triggers the reconnect, and this message is not listed.
		Type("ChatMessage", "lost");
		Click("ChatSend");
		Run(0.5f);
		Assert.Contains("Reconnecting to Photon because of error!:", PlayerLoop.Logged);
		Type("ChatMessage", "back again");
		Click("ChatSend");
		Run(0.5f);
		// Only the message sent after reconnecting appears.
		Assert.Equal(new[] { "back again" }, Bodies(ChatClientPhotonManager.instance.ChatWindow));
	}

	[Fact]
	public void LinkingFacebookHidesTheLinkButtonsAndAnAccountLinkedElsewhereRaisesAlreadyLinked()
	{
		StartOn(null);
		// Single also asserts exactly one link button exists.
		GameObject button = GUIManagerCM.instance.LinkFB_Buttons.Single();
		Assert.True(button.activeSelf);
		Click("LinkFB");
		Run(0.5f);
		Assert.Contains("Facebook Linker - LinkFBSuccess()", PlayerLoop.Logged);
		Assert.False(button.activeSelf);

		// A new game account on another device signed in to the same Facebook user.
		StartOn("second-device");
		bool alreadyLinked = false, failed = false;
		Skorepina.Account.LinkerFacebook.OnAlreadyLinkedEvent += () => alreadyLinked = true;
		Skorepina.Account.LinkerFacebook.OnLinkFailEvent += message => failed = true;
		button = GUIManagerCM.instance.LinkFB_Buttons.Single();
		Assert.True(button.activeSelf);
		Click("LinkFB");
		Run(0.5f);
		Assert.True(alreadyLinked);
		Assert.False(failed);
		// An already-linked account still hides the button.
		Assert.False(button.activeSelf);
	}

	[Fact]
	public void SocialButtonsOpenTheStudioLinksAndReportThem()
	{
		StartOn(null);
		Click("Social");
		foreach (string link in new[] { "Twitter", "Facebook", "Web", "MoreGames" }) Click("Social" + link);
		SocialManager social = Skorepina.Social;
		// URLs must open in the click order, each with an analytics event of empty parameters.
		Assert.Equal(new[] { social.twitterUrl, social.facebookUrl, social.webUrl, social.googlePlay_MoreGames }.Select(u => "OpenURL: " + u),
			PlayerLoop.Logged.Where(l => l.StartsWith("OpenURL: ")));
		Assert.Equal(new[] { "Twitter", "Facebook", "Web", "MoreGames" }.Select(l => "Analytics event Social." + l + " {}"),
			PlayerLoop.Logged.Where(l => l.StartsWith("Analytics event Social.")));
	}

	[Fact]
	public void StudioPromotionAndThenMessageShowOncePerVersionAndPayTheirRewardsOnce()
	{
		StartOn(null);
		int gems = Gems;
		Click("Social");
		Run(1);
		SocialPanel window = GUIManagerCM.instance.SocialWindow;
		// The first visit shows the game promotion, not the message.
		Assert.Equal((true, false, "New Game"), (window.gamePanel.activeSelf, window.messagePanel.activeSelf, window.gameName.text));
		Click("NewGameLink");
		Run(0.5f);
		Assert.Contains("OpenURL: " + Skorepina.Social.Server.NewGame.Data.link_GooglePlay, PlayerLoop.Logged);
		// Following the promotion link pays 30 gems.
		Assert.Equal(gems + 30, Gems);

		// The next session has seen the promotion: the message shows.
		StartOn(null);
		Click("Social");
		Run(1);
		window = GUIManagerCM.instance.SocialWindow;
		Assert.Equal((false, true, "Welcome, hero!"), (window.gamePanel.activeSelf, window.messagePanel.activeSelf, window.messageSubject.text));
		Click("MessageGotIt");
		Run(0.5f);
		Assert.False(window.messagePanel.activeSelf);
		// Acknowledging the message pays another 30.
		Assert.Equal(gems + 60, Gems);

		// The next session has seen this version.
		StartOn(null);
		Click("Social");
		Run(1);
		Assert.Contains("Messanger: Filtered by version", PlayerLoop.Logged);
		Assert.False(GUIManagerCM.instance.SocialWindow.messagePanel.activeSelf);
		Assert.Equal(gems + 60, Gems);
	}

	[Fact]
	public void RateMePaysFiftyGemsOnceAndIsNotOfferedAgain()
	{
		StartOn(null);
		int gems = Gems;
		GameObject window = GUIManagerCM.instance.RateMeWindow;
		// Passing true shows the window.
		GUIManagerCM.instance.TryToShowRateMe(true);
		Run(0.5f);
		Assert.True(window.activeSelf);
		Click("RateNow");
		Run(0.5f);
		Assert.Equal(gems + 50, Gems);
		Assert.Contains("OpenURL: " + Lantelin.RateMe.GooglePlay_link, PlayerLoop.Logged);

		// After rating, the same call no longer shows it.
		GUIManagerCM.instance.TryToShowRateMe(true);
		Run(0.5f);
		Assert.False(window.activeSelf);
		Assert.Equal(gems + 50, Gems);
	}

	static Dictionary<string, string> DataOf(string playFabId)
	{
		Dictionary<string, string> data = null;
		// Setting PlayFabId reads another player's user data, not the logged-in one's.
		PlayFabClientAPI.GetUserData(new GetUserDataRequest { PlayFabId = playFabId }, r => data = r.Data.ToDictionary(d => d.Key, d => d.Value.Value), null);
		Run(0.1f);
		return data;
	}

	[Fact]
	public void AdminTransfersOnePlayersDataToAnotherAndInspectsAPlayer()
	{
		StartOn(null);
		string from = PlayerManagerCM.instance.PlayfabID;
		StartOn("second-device");
		string to = PlayerManagerCM.instance.PlayfabID;
		// The two accounts must differ before the transfer, or the equality afterwards proves
		// nothing.
		Assert.NotEqual(DataOf(from), DataOf(to));

		// Clears the device id left by the second login before the admin scene starts.
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", null);
		PlayerLoop.LoadScene(MainScene.Admin);
		Run(1);
		Type("Transfer_From", from);
		Type("Transfer_To", to);
		Click("Transfer");
		Run(0.5f);
		Assert.Contains("Transfer Succesfull!", PlayerLoop.Logged);
		Assert.Equal(DataOf(from), DataOf(to));

		Type("Inspect_Input", to);
		Click("Inspect");
		Run(0.5f);
		Assert.True(UnityEngine.Object.FindObjectOfType<PlayerInspect>().Main_GO.activeSelf);
	}
}
