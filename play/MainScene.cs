// The main scene "Main 11_Test" and the admin scene "Admin", built in code: managers, the hub's components, the screens, the prefabs their users instantiate, the inspector calls of the buttons and the PlayMaker call-backs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BrivaVia;
using I2.MiniGames;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using HERO = PrefabManager.HERO_TYPE;
using REWARD = EncounterReward.REWARD_TYPE;
using VC = BrivaVia.CurrencyManager.CURRENCY_TYPE;

/// <summary>
/// Builds the main game scene (Build) and the admin tool's scene (BuildAdmin) in code. Each builder
/// creates named GameObjects, adds the game's components, stores them in each other's fields and
/// wires buttons and events with persistent listeners. Small helpers create objects, start them
/// hidden and attach listeners; Call stores a fixed-argument call in a PersistentCall component, so
/// a button can pass an int, bool or object. Every object made through Prefab goes into a shared
/// static list, and Fill hands that list to Placeholders.Fill together with the scene roots and
/// then empties it, so Fill has to run after everything else. Many fields are set by reflection
/// from their names, so renaming a field on a game component breaks the build at run time instead
/// of at compile time.
/// </summary>
public static class MainScene
{
	public const string Admin = "Admin";

	// Every object the game's code or the user reaches by name.
	static GameObject Go(GameObject parent, string name, params Type[] components)
	{
		// The GameObject constructor adds each listed component type when it creates the object;
		// with a null parent the object stays a scene root.
		var go = new GameObject(name, components);
		// Passing false keeps the child's local position, rotation and scale as they are instead
		// of adjusting them to preserve a world position.
		if (parent != null) go.transform.SetParent(parent.transform, false);
		return go;
	}

	/// <summary>
	/// Puts T on a child of its own, named for its role, and returns the component, so other code
	/// can find each component by its object's name.
	/// </summary>
	static T Add<T>(GameObject parent, string name) where T : Component { return Go(parent, name, typeof(T)).GetComponent<T>(); }

	/// <summary>
	/// Returns the same object so the hiding can be chained inside an assignment or a call.
	/// </summary>
	static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }

	/// <summary>A button whose inspector onClick runs the calls in order (persistent calls survive the tutorial's RemoveAllListeners).</summary>
	static Button Tap(GameObject go, params UnityAction[] calls)
	{
		// Reuses a Button already on the object, so several Tap calls on one object stack their
		// listeners on a single onClick.
		Button b = go.GetComponent<Button>() ?? go.AddComponent<Button>();
		// Listeners are added in the given order and run in that order on a click; Shows relies on
		// this to hide one object before it shows the other.
		foreach (UnityAction call in calls) UnityEventTools.AddPersistentListener(b.onClick, call);
		return b;
	}

	/// <summary>
	/// Creates a new child with that name to act as the button.
	/// </summary>
	static Button Tap(GameObject parent, string name, params UnityAction[] calls) { return Tap(Go(parent, name), calls); }

	/// <summary>An inspector call with a fixed argument on an object of the scene, such as GameObject.SetActive(true).</summary>
	static UnityAction Call(GameObject on, UnityEngine.Object target, string method, object argument)
	{
		// Each fixed-argument call gets its own PersistentCall component on the button's object,
		// so one object can carry several of them side by side.
		var call = on.AddComponent<PersistentCall>();
		call.target = target;
		call.method = method;
		call.argument = argument;
		// The method group becomes a parameterless UnityAction that Tap can register like any
		// other call; the target, method and argument are read only when it fires.
		return call.Invoke;
	}

	/// <summary>A button that hides one object and shows another (either may be null), then runs the other calls.</summary>
	static Button Shows(GameObject parent, string name, GameObject show, GameObject hide, params UnityAction[] more)
	{
		GameObject go = Go(parent, name);
		var calls = new List<UnityAction>();
		// The hide call is registered before the show call, so a back button deactivates its
		// window before it activates the menu.
		if (hide != null) calls.Add(Call(go, hide, "SetActive", false));
		if (show != null) calls.Add(Call(go, show, "SetActive", true));
		// Extra calls run after the visibility changes, so they find the shown object already
		// active.
		calls.AddRange(more);
		return Tap(go, calls.ToArray());
	}

	/// <summary>Gives each named field of the component its own child carrying the field's component type.</summary>
	static void Own(Component owner, params string[] fields)
	{
		foreach (string field in fields)
		{
			// GetField without flags finds only public fields, so each name must be a public
			// field; an unknown name returns null and the next line throws.
			FieldInfo f = owner.GetType().GetField(field);
			// The child is named after the field and carries the field's declared type; e.g.
			// Own(window, "PlayerStatusPanel") gives the window a child PlayerStatusPanel whose
			// new component of that field's type is stored back into the field.
			f.SetValue(owner, Go(owner.gameObject, field, f.FieldType).GetComponent(f.FieldType));
		}
	}

	/// <summary>
	/// Holds the prefabs made since the last Fill; it is static and shared by Build and BuildAdmin,
	/// so Fill has to empty it between builds.
	/// </summary>
	static readonly List<GameObject> made = new List<GameObject>();

	/// <summary>A prefab; the scene's Placeholders.Fill call fills its empty fields too.</summary>
	static GameObject Prefab(string name, params Type[] components)
	{
		// Whatever PlayerLoop.Prefab returns is also recorded, so the next Fill passes it on.
		GameObject prefab = PlayerLoop.Prefab(name, components);
		made.Add(prefab);
		return prefab;
	}

	static void Fill(params GameObject[] roots)
	{
		// The given roots come first, followed by every prefab recorded since the last Fill, all
		// in one array.
		Placeholders.Fill(roots.Concat(made).ToArray());
		// Emptying the list keeps one build's prefabs from being passed again by the next build.
		made.Clear();
	}

	/// <summary>
	/// Returns T from a new prefab that carries only that component on its root.
	/// </summary>
	static T PrefabOf<T>(string name) where T : Component { return Prefab(name, typeof(T)).GetComponent<T>(); }

	/// <summary>The folder of the studio's web files: stubs/www in the repository that holds the player (or the working folder).</summary>
	public static string WebFolder
	{
		get
		{
			// Searches upward from the application's base directory first, then from the working
			// directory, checking each folder and all of its ancestors for a stubs/www subfolder;
			// the first match wins.
			foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "stubs", "www"))) return Path.Combine(d.FullName, "stubs", "www");
			// When neither search finds one, stubs/www under the working directory is returned
			// even though it does not exist, so callers always get a path.
			return Path.Combine(Directory.GetCurrentDirectory(), "stubs", "www");
		}
	}

	static string WebFile(string relative) { return new Uri(Path.Combine(WebFolder, relative)).AbsoluteUri; }

	/// <summary>
	/// The order of steps matters: later steps read objects made earlier (RateMe inside the hub,
	/// screens looked up by name under UI_Screens, fields of the GUI manager), and Fill comes last.
	/// </summary>
	public static void Build()
	{
		// The managers share one root, each on its own child named after its type.
		GameObject managers = Go(null, "Managers");
		var gui = Add<GUIManagerCM>(managers, "GUIManagerCM");
		var prefabs = Add<PrefabManager>(managers, "PrefabManager");
		var utils = Add<UtilsManager>(managers, "UtilsManager");
		var tutorial = Add<TutorialManager>(managers, "TutorialManager");
		Add<AudioManager>(managers, "AudioManager");
		var combat = Add<CombatManager>(managers, "CombatManager");
		var equip = Add<EquipManager>(managers, "EquipManager");
		var spells = Add<SpellManager>(managers, "SpellManager");
		var inventory = Add<InventoryManager>(managers, "InventoryManager");
		var offers = Add<SpecialOffersManager>(managers, "SpecialOffersManager");
		var chat = Add<ChatClientPhotonManager>(managers, "ChatClientPhotonManager");
		chat.PhotonAppID = "cardgame-chat";
		Add<PlayerManagerCM>(managers, "PlayerManagerCM");
		var playfab = Add<PlayfabManagerCM>(managers, "PlayfabManagerCM");
		var multiplayer = Add<MultiplayerManager>(managers, "MultiplayerManager");
		// One DungeonEncounterGenerator object sits under the managers and is also the multiplayer
		// manager's generator.
		multiplayer.DungeonGenerator = Add<DungeonEncounterGenerator>(managers, "DungeonEncounterGenerator");
		// The in-app purchase component is reached through the GUI manager's Inaps field, which
		// receives the product list below.
		gui.Inaps = Add<UnityInApps>(managers, "UnityInApps");
		// The store's products in the order the shop asks for them (BuyGems/BuySpecialOffer index this array).
		gui.Inaps.productIds = new[] { "70gems", "360gems", "750gems", "1550gems", "4000gems", "8200gems", "loyalty_month", "loyalty_season", "loyalty_annual", "rareoffer", "epicoffer", "legendaryoffer", "4000gems_bonus" }
			.Select(id => "com.brivavia.cm." + id).ToArray();

		// The hub is built before the canvas because the rate-me window and the menu's Facebook
		// button look up components inside it.
		GameObject hub = BuildHub();

		GameObject canvas = Go(null, "Canvas");
		// Every menu window is a child of UI_Screens; BuildMainMenu finds some of them by name
		// among its direct children.
		GameObject screens = gui.UI_Screens = Go(canvas, "UI_Screens");
		// The battle screen is a sibling of UI_Screens under the canvas, so it stays visible when
		// UI_Screens is switched off.
		gui.Battle_Screen = Hidden(Go(canvas, "Battle_Screen"));
		// One object is the front canvas for both the GUI manager and the tutorial; the prompt
		// window is placed under it.
		gui.CanvasFront_GO = tutorial.Front_Canvas = Go(canvas, "CanvasFront");
		// Login_Screen is the only one of these five screens that starts active.
		gui.Login_Screen = Go(screens, "Login_Screen");
		gui.Login_UpdateNeeded_GO = Hidden(Go(screens, "Login_UpdateNeeded"));
		gui.Login_Banned_GO = Hidden(Go(screens, "Login_Banned"));
		// The PlayFab manager and the GUI manager share one saving screen.
		playfab.SavingScreen = gui.Save_Screen = Hidden(Go(screens, "Save_Screen"));
		GameObject menu = gui.MainMenu_Screen = Hidden(Go(screens, "MainMenu_Screen"));

		// Windows opened from the main menu.
		gui.MultiplayerWindow = BuildMultiplayerWindow(screens, menu);
		CharacterChangeScreen heroes = gui.CharacterChangeWindow = Window<CharacterChangeScreen>(screens, "CharacterChangeWindow", menu);
		// The warrior's choose button is wired but not stored, while the mage's and priest's
		// choose and unlock buttons are kept on the screen.
		Tap(heroes.gameObject, "ChooseWarrior", heroes.HeroChoosenWarrior);
		heroes.Mage_Choose_Button = Tap(heroes.gameObject, "ChooseMage", heroes.HeroChoosenMage);
		heroes.Priest_Choose_Button = Tap(heroes.gameObject, "ChoosePriest", heroes.HeroChoosenPriest);
		heroes.Mage_Unlock_Button = Tap(heroes.gameObject, "UnlockMage", heroes.UnlockMageButtonClicked);
		heroes.Priest_Unlock_Button = Tap(heroes.gameObject, "UnlockPriest", heroes.UnlockPriestButtonClicked);
		gui.ProfileWindow = Window<PlayerProfile>(screens, "ProfileWindow", menu);
		Tap(gui.ProfileWindow.gameObject, "EditName", gui.ProfileWindow.EditNameClicked);
		Tap(gui.ProfileWindow.gameObject, "EditNameDone", gui.ProfileWindow.EditNameFinished);
		ChestInfo chest = gui.ChestInfoWindow = Hidden(Go(screens, "ChestInfoWindow", typeof(ChestInfo))).GetComponent<ChestInfo>();
		// Each action sits on the panel ShowWindow shows for the chest's state: start unlocking; open for gems while it unlocks
		// (with the lock-picks); open for gems while another chest unlocks.
		chest.StartUnlock_GO = Go(chest.gameObject, "StartUnlock");
		Tap(chest.StartUnlock_GO, "StartUnlocking", chest.ButtonStartUnlockingClicked);
		chest.OpenForGems_GO = Go(chest.gameObject, "OpenForGems");
		chest.OpenForGemsAmount_Text = Add<Text>(chest.OpenForGems_GO, "OpenForGemsAmount");
		chest.TimeLeft_Text = Add<Text>(chest.OpenForGems_GO, "TimeLeft");
		Tap(chest.OpenForGems_GO, "QuickUnlock", chest.ButtonQuickUnlockClicked);
		// Picklock_Place_1 to Picklock_Place_3 are set by reflection from their numbered names,
		// and all of them sit under the gem-open panel.
		for (int i = 1; i <= 3; i++) typeof(ChestInfo).GetField("Picklock_Place_" + i).SetValue(chest, Go(chest.OpenForGems_GO, "Picklock_Place_" + i));
		chest.OpenForGems_SomeOtherChestAlreadyInProgress_GO = Go(chest.gameObject, "OpenForGemsOtherUnlocking");
		chest.OpenForGems_SomeOtherChestAlreadyInProgress_Text = Add<Text>(chest.OpenForGems_SomeOtherChestAlreadyInProgress_GO, "OpenForGemsOtherUnlockingAmount");
		// The same quick-unlock handler serves both gem panels.
		Tap(chest.OpenForGems_SomeOtherChestAlreadyInProgress_GO, "QuickUnlock", chest.ButtonQuickUnlockClicked);
		Tap(chest.gameObject, "TrashChest", chest.TrashChestClicked);
		Tap(chest.gameObject, "ChestInfo_Back", chest.HideChestInfo);
		// The goodies window is a plain object with no component; the daily reward and the lucky
		// pick are built inside it.
		GameObject goodies = Hidden(Go(screens, "GoodiesWindow"));
		Shows(goodies, "Goodies_Back", menu, goodies);
		gui.TodayDailyReward = BuildDailyReward(goodies);
		gui.LuckyPickWindow = BuildLuckyPick(goodies);
		gui.TreasureRewardsWindow = Window<TreasureRewards>(screens, "TreasureRewardsWindow", menu);
		var bronzeChest = Add<TreasureChest>(gui.TreasureRewardsWindow.gameObject, "BronzeChest");
		// The bronze chest's own object is its button and hands out its reward when tapped.
		Tap(bronzeChest.gameObject, bronzeChest.GiveReward);
		gui.DungeonWheelWindow = BuildDungeonWheel(screens);
		SpellDescriptionScreen spell = gui.SpellDescription = Hidden(Go(screens, "SpellDescription", typeof(SpellDescriptionScreen))).GetComponent<SpellDescriptionScreen>();
		spell.Evolve_Button = Tap(spell.gameObject, "Evolve", spell.EvolveButtonClicked);
		spell.BetterRarity_Button = Tap(spell.gameObject, "BetterRarity", spell.BetterRarityButtonClicked);
		spell.WorseRarity_Button = Tap(spell.gameObject, "WorseRarity", spell.WorseRarityButtonClicked);
		Tap(spell.gameObject, "MoreInfo", spell.MoreButtonClicked);
		// This back button only hides the description; it shows no other screen, so whatever lay
		// beneath stays in view.
		Shows(spell.gameObject, "SpellDescription_Back", null, spell.gameObject);
		// The prompt sits above the screens: the battle (which hides UI_Screens) asks through it too.
		gui.PromptWindow = Hidden(Go(gui.CanvasFront_GO, "PromptWindow", typeof(PromptPanel))).GetComponent<PromptPanel>();
		GameObject prompt = gui.PromptWindow.gameObject;
		// These persistent calls only hide the prompt; the two buttons are stored on the panel as
		// Ok_Button and Cancel_Button.
		gui.PromptWindow.Ok_Button = Shows(prompt, "PromptOk", null, prompt);
		gui.PromptWindow.Cancel_Button = Shows(prompt, "PromptCancel", null, prompt);
		gui.RateMeWindow = Hidden(Go(screens, "RateMeWindow"));
		// RateNow hides the window and then opens RateMe; GetComponentInChildren finds the RateMe
		// that BuildHub made, so the hub has to exist first.
		Shows(gui.RateMeWindow, "RateNow", null, gui.RateMeWindow, hub.GetComponentInChildren<RateMe>().OpenRateMe);
		Shows(gui.RateMeWindow, "RateLater", null, gui.RateMeWindow);
		gui.SocialWindow = BuildSocialWindow(screens, menu);
		chat.ChatWindow = BuildChatWindow(screens);
		inventory.RedeemPanel = Window<CodeRedeemerPanel>(screens, "RedeemPanel", menu);
		Tap(inventory.RedeemPanel.gameObject, "Redeem", inventory.RedeemPanel.RedeemButtonClicked);
		// ButtonClicked is wired on the item prefab itself, whose root is the button.
		inventory.InventoryItem = Prefab("InventoryItem", typeof(InventoryItem));
		Tap(inventory.InventoryItem, inventory.InventoryItem.GetComponent<InventoryItem>().ButtonClicked);
		// The deal parent sits inside the main menu, while the panel parent sits among the
		// screens.
		offers.SpecialOfferDeal_Parent = Go(menu, "SpecialOfferDeal_Parent");
		offers.SpecialOfferPanel_Parent = Go(screens, "SpecialOfferPanel_Parent");
		// The deal prefab's root is its button; the panel prefab has separate buy and back
		// buttons.
		var deal = PrefabOf<SpecialOfferDeal>("SpecialOfferDeal");
		Tap(deal.gameObject, deal.Button_Clicked);
		offers.SpecialOfferDeal_Prefab = deal.gameObject;
		var offerPanel = PrefabOf<SpecialOfferPanel>("SpecialOfferPanel");
		Tap(offerPanel.gameObject, "BuyOffer", offerPanel.BuyButton_Clicked);
		Tap(offerPanel.gameObject, "SpecialOffer_Back", offerPanel.BackButtonClicked);
		offers.SpecialOfferPanel_Prefab = offerPanel.gameObject;

		// These run after the windows above: BuildMainMenu looks up SpellbookScreen and
		// GoodiesWindow and reads the window fields set earlier, and BuildTooltipsAndMute needs
		// equip.PlayerStats_GO from BuildArmory.
		BuildArmory(gui, equip, tutorial, screens, menu);
		BuildSpellbook(spells, tutorial, screens, menu);
		BuildBattle(gui, combat, tutorial);
		BuildMainMenu(gui, prefabs, tutorial, equip, chat, hub, inventory);
		BuildTooltipsAndMute(equip, gui.MainMenu_Screen);
		BuildPrefabs(prefabs, menu);
		BuildTutorials(tutorial);
		BuildEffects(gui, utils);

		GameObject party = gui.PartyPanelStatuses_GO = Hidden(Go(screens, "PartyPanelStatuses"));
		// Transform.Find with a plain name searches only direct children, so the join panel must
		// stay directly under the multiplayer window.
		gui.PartyPanel_JoinDungeonButtons_GO = gui.MultiplayerWindow.transform.Find("PartyPanel_JoinDungeonButtons").gameObject;
		// The waiting panel also sits in the multiplayer window, starts hidden, and its LeaveParty
		// button disconnects from the server.
		gui.PartyPanel_WaitingForParty_GO = Hidden(Go(gui.MultiplayerWindow.gameObject, "PartyPanel_WaitingForParty"));
		Tap(gui.PartyPanel_WaitingForParty_GO, "LeaveParty", multiplayer.DisconnectSelfFromServer);
		// The ready check sits on the canvas rather than among the screens, so hiding UI_Screens
		// does not hide it.
		gui.ReadyCheck_Panel = Hidden(Go(canvas, "ReadyCheck_Panel"));
		gui.ReadyCheckPlayerStatuses_Group = Go(gui.ReadyCheck_Panel, "ReadyCheckPlayerStatuses_Group");
		// The player statuses container sits inside the hidden party panel.
		prefabs.PlayerStatuses_GO = Go(party, "PlayerStatuses");

		// Runs last so that every object and prefab made above goes into a single call; afterwards
		// the made list is empty.
		Fill(managers, hub, canvas);
	}

	/// <summary>A window that starts hidden, with a back button to the main menu.</summary>
	static T Window<T>(GameObject parent, string name, GameObject menu) where T : Component
	{
		// Go with typeof(T) puts the component on the window object itself; the back button, named
		// after the window with _Back, hides the window and shows the menu.
		GameObject go = Hidden(Go(parent, name, typeof(T)));
		Shows(go, name + "_Back", menu, go);
		return go.GetComponent<T>();
	}

	/// <summary>The hub's components, each on its own active object as the hub looks them up.</summary>
	static GameObject BuildHub()
	{
		GameObject root = Go(null, "Hub");
		var currencies = Add<CurrencyManager>(root, "CurrencyManager");
		// names and codes are parallel arrays: index i pairs the name used for both the child and
		// the CurrencyManager field with the code stored on the Currency, e.g. Silver with SI.
		string[] names = { "Gold", "Gems", "Food", "Coal", "Iron", "Silver", "Ruby" };
		string[] codes = { "GO", "GE", "FO", "CO", "IR", "SI", "RU" };
		for (int i = 0; i < names.Length; i++)
		{
			var currency = Add<Currency>(currencies.gameObject, names[i]);
			currency.virtualCurrencyName = codes[i];
			// Each Currency goes into the CurrencyManager field of the same name, so every name
			// must match a public field exactly.
			typeof(CurrencyManager).GetField(names[i]).SetValue(currencies, currency);
		}
		// The food Energy sits on its own object Food directly under the hub, beside the
		// EnergyManager rather than under it, and separate from the Food currency under
		// CurrencyManager.
		Add<EnergyManager>(root, "EnergyManager").Food = Add<Energy>(root, "Food");
		Add<PlayFabServerTime>(root, "PlayFabServerTime");
		Add<DailyRewardPath>(root, "DailyRewardPath");
		Add<NextGameDayPlayFabChecker_Hours>(root, "GameDayClock");
		Add<RateMe>(root, "RateMe");
		// Three account components share the one PlayFabAccount object; the admin scene builds it
		// without the Facebook linker.
		Go(root, "PlayFabAccount", typeof(PlayFabAccount), typeof(PlayFabLogin), typeof(AccountLinker_Facebook));
		Add<VersionDetection>(root, "VersionDetection");
		Add<SoftBanDetection>(root, "SoftBanDetection");
		Add<MultipleLoginDetection>(root, "MultipleLoginDetection");
		Add<AchievementManager>(root, "AchievementManager");

		// Studio content: the promotion of another game and the messages, read from stubs/www.
		SocialServer server = Add<SocialServer>(Add<SocialManager>(root, "SocialManager").gameObject, "SocialServer");
		Add<NewGame>(server.gameObject, "NewGame").masterUrl = WebFile("NewGame/master.txt");
		server.MessageReceiver = Add<MessageReceiver>(server.gameObject, "MessageReceiver");
		// The messenger sits under the receiver and is also the only entry in the receiver's
		// Messengers array.
		var messenger = Add<Messenger>(server.MessageReceiver.gameObject, "Messenger");
		messenger.messageUrl = WebFile("Messaging/message_all.txt");
		server.MessageReceiver.Messengers = new[] { messenger };
		Add<CodeRedeemer>(server.gameObject, "CodeRedeemer");
		return root;
	}

	static void BuildMainMenu(GUIManagerCM gui, PrefabManager prefabs, TutorialManager tutorial, EquipManager equip, ChatClientPhotonManager chat, GameObject hub, InventoryManager inventory)
	{
		GameObject menu = gui.MainMenu_Screen;
		gui.MM_Doll_GO = Go(menu, "MM_Doll");
		// The doll's place is inside MM_Doll, which the news close button shows again.
		prefabs.DollPlace_MM_GO = Go(gui.MM_Doll_GO, "DollPlace_MM");
		gui.PlayerName_MM_Text = Add<Text>(menu, "PlayerName_MM");
		gui.PlayerClass_MM_Text = Add<Text>(menu, "PlayerClass_MM");
		foreach (string balance in new[] { "Gold", "Gems", "Food", "Coal", "Iron", "Silver", "Ruby" })
		{
			// Each label gets a Text on its own object and one currency flag, found by the
			// lower-cased name; gems is cleared first, so e.g. Ruby_MM ends with ruby true and
			// gems false, while Gems_MM has gems set back to true.
			var label = Add<CurrencyLabel>(menu, balance + "_MM");
			label.text = label.gameObject.AddComponent<Text>();
			label.gems = false;
			typeof(CurrencyLabel).GetField(balance.ToLower()).SetValue(label, true);
		}
		foreach (string marker in new[] { "Important_Armory", "Important_Forge", "Important_Spellbook", "Important_TreasureChests", "Important_Goodies" })
			typeof(GUIManagerCM).GetField(marker).SetValue(gui, Hidden(Go(menu, marker)));
		gui.News_GO = Hidden(Go(menu, "News"));
		gui.News_Header_Text = Add<Text>(gui.News_GO, "News_Header");
		gui.News_Body_Text = Add<Text>(gui.News_GO, "News_Body");
		// Closing the news hides it and shows the doll again.
		Shows(gui.News_GO, "News_Close", gui.MM_Doll_GO, gui.News_GO);
		foreach (string card in new[] { "LoyaltyCard_Month", "LoyaltyCard_Season", "LoyaltyCard_Annual" })
		{
			var loyalty = Add<LoyaltyCard>(menu, card);
			// The card's panel, shown only while the card is active, holds its labels and claim button.
			loyalty.Parent_GO = Go(loyalty.gameObject, card + "_Panel");
			loyalty.TimeLeft_Text = Add<Text>(loyalty.Parent_GO, card + "_TimeLeft");
			loyalty.Reward_Text = Add<Text>(loyalty.Parent_GO, card + "_Reward");
			loyalty.ClaimReward_Button = Tap(loyalty.Parent_GO, card + "_Claim", loyalty.ClaimReward);
			// Each card is stored in the GUI manager field named exactly like the card.
			typeof(GUIManagerCM).GetField(card).SetValue(gui, loyalty);
		}

		Transform screens = gui.UI_Screens.transform;
		// Transform.Find with a plain name searches only direct children of UI_Screens, so
		// SpellbookScreen and GoodiesWindow must stay directly under it; a missing name throws on
		// .gameObject.
		GameObject Screen(string name) { return screens.Find(name).gameObject; }
		tutorial.MM_Explore = Tap(menu, "Explore", gui.MM_ExploreButtonClicked);
		// The same button is stored both for the tutorial and on the GUI manager.
		tutorial.MM_DungeonCoop = gui.DungeonCoop_Button = Tap(menu, "DungeonCoop", gui.MultiplayerWindow.ShowMultiplayerScreen);
		tutorial.MM_Forge = Tap(menu, "Forge", gui.ForgeButtonClicked);
		tutorial.MM_Equipment = Tap(menu, "Equipment", equip.ShowInventoryScreen);
		tutorial.MM_Shop = Tap(menu, "Shop", gui.ShopButtonClicked);
		// FindObjectOfType returns the SpellManager made in Build; the button hides the menu,
		// shows the spellbook and then initialises the manager.
		tutorial.MM_Spellbook = Shows(menu, "Spellbook", Screen("SpellbookScreen"), menu, UnityEngine.Object.FindObjectOfType<SpellManager>().InitSpellManager);
		tutorial.MM_Profile = Tap(menu, "Profile", gui.CharacterChangeWindow.ShowProfileScreen);
		tutorial.MM_Goodies = Shows(menu, "Goodies", Screen("GoodiesWindow"), menu);
		tutorial.MM_Treasures = Shows(menu, "Treasures", gui.TreasureRewardsWindow.gameObject, menu);
		tutorial.MM_LinkFB = Tap(menu, "LinkFB", hub.GetComponentInChildren<AccountLinker_Facebook>().LinkFacebook);
		// The list holds only the main menu's Facebook button.
		gui.LinkFB_Buttons = new List<GameObject> { tutorial.MM_LinkFB.gameObject };
		// Both currency shortcuts open the same shop.
		tutorial.MM_AddGold = Tap(menu, "AddGold", gui.ShopButtonClicked);
		tutorial.MM_AddGems = Tap(menu, "AddGems", gui.ShopButtonClicked);
		// Chat runs two handlers in order: the manager's first, then the window's.
		tutorial.MM_Chat = Tap(menu, "Chat", chat.ChatButtonClicked, chat.ChatWindow.ShowChatButon_Clicked);
		Tap(menu, "Bazaar", gui.ShowBazaarClicked);
		Tap(menu, "MonsterHunt", gui.SpawnMonsterHunterWindow);
		Tap(menu, "EditProfile", gui.ProfileWindow.ShowProfileScreen);
		// The social window opens over the menu without hiding it, then CheckData runs.
		Shows(menu, "Social", gui.SocialWindow.gameObject, null, gui.SocialWindow.CheckData);
		Shows(menu, "RedeemCode", inventory.RedeemPanel.gameObject, menu);
	}

	/// <summary>Tooltip callers on the armory's stats and on the menu's currencies, and the menu's mute toggle.</summary>
	static void BuildTooltipsAndMute(EquipManager equip, GameObject menu)
	{
		// Only TOOLTIP_KEY values whose names begin with INVENTORY_ or MM_ get a caller: MM_ keys
		// go on the main menu, INVENTORY_ keys on the armory's stats object, and each caller is
		// named Tooltip_ followed by its key.
		foreach (GUIManagerCM.TOOLTIP_KEY key in Enum.GetValues(typeof(GUIManagerCM.TOOLTIP_KEY)))
		{
			if (!key.ToString().StartsWith("INVENTORY_") && !key.ToString().StartsWith("MM_")) continue;
			// BuildArmory must run first; otherwise PlayerStats_GO is null and Go makes these
			// callers scene roots.
			var caller = Add<TooltipCaller>(key.ToString().StartsWith("MM_") ? menu : equip.PlayerStats_GO, "Tooltip_" + key);
			caller.Key = key;
			Tap(caller.gameObject, caller.ShowTooltip);
		}
		var mute = Add<MuteButton>(menu, "Mute");
		mute.toggleButton = mute.gameObject.AddComponent<Toggle>();
		// The void listener ignores the toggle's bool, so MuteToggle runs on every change without
		// being passed the new value.
		UnityEventTools.AddVoidPersistentListener(mute.toggleButton.onValueChanged, mute.MuteToggle);
	}

	static MultiplayerScreen BuildMultiplayerWindow(GameObject screens, GameObject menu)
	{
		var window = Window<MultiplayerScreen>(screens, "MultiplayerWindow", menu);
		// Power ranges of the dungeon difficulties (inspector values).
		window.MinPower_Normal = 0; window.MaxPower_Normal = 150;
		window.MinPower_Medium = 100; window.MaxPower_Medium = 400;
		window.MinPower_Hard = 300; window.MaxPower_Hard = 100000;
		// Each row gives the MultiplayerScreen field, the dungeon type and the power range; the
		// dungeon rows repeat the window's ranges, and the ranges overlap, so a power of 120 fits
		// both Normal (0 to 150) and Medium (100 to 400).
		var banners = new (string field, EncounterGenerator.ENCOUNER_TYPE type, int min, int max)[]
		{
			("Dungeon_Normal_Banner", EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMAL, 0, 150),
			("Dungeon_Medium_Banner", EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUM, 100, 400),
			("Dungeon_Hard_Banner", EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARD, 300, 100000),
			("Boss_1_Normal_Banner", EncounterGenerator.ENCOUNER_TYPE.DUNGEONnORMALbOSS1, 0, 100000),
			("Boss_1_Medium_Banner", EncounterGenerator.ENCOUNER_TYPE.DUNGEONmEDIUMbOSS1, 100, 100000),
			("Boss_1_Hard_Banner", EncounterGenerator.ENCOUNER_TYPE.DUNGEONhARDbOSS1, 300, 100000),
		};
		// The banners sit in the join panel, which the game hides while a party is looked for.
		GameObject joinButtons = Go(window.gameObject, "PartyPanel_JoinDungeonButtons");
		foreach (var b in banners)
		{
			var banner = Add<JoinDungeonBanner>(joinButtons, b.field);
			banner.DungeonType = b.type;
			banner.MinPower = b.min;
			banner.MaxPower = b.max;
			// Each join button is named after its type, e.g. Join_DUNGEONnORMAL.
			banner.Join_Button = Tap(banner.gameObject, "Join_" + b.type, banner.JoinButtonClicked);
			// A boss banner shows only once its hours are set up (while boss dungeons are enabled).
			if (b.field.StartsWith("Boss")) Hidden(banner.gameObject);
			// The banner goes into the MultiplayerScreen field named in the row.
			typeof(MultiplayerScreen).GetField(b.field).SetValue(window, banner);
		}
		// PlayerStatusPanel gets its own child of the field's type.
		Own(window, nameof(MultiplayerScreen.PlayerStatusPanel));
		return window;
	}

	/// <summary>The prize wheel after a dungeon: the mini game's events and each slice's reward call the DungeonWheel.</summary>
	static DungeonWheel BuildDungeonWheel(GameObject screens)
	{
		var wheel = Add<DungeonWheel>(screens, "DungeonWheelWindow");
		GameObject panel = wheel.DungeonWheelPanel_GO = Hidden(Go(wheel.gameObject, "DungeonWheelPanel"));
		var game = wheel.WheelMiniGame = Add<MiniGame>(panel, "WheelMiniGame");
		// The mini game's start and finish events call the wheel's spin handlers as persistent
		// listeners.
		UnityEventTools.AddPersistentListener(game._OnStartPlaying, wheel.StartWheelSpin);
		UnityEventTools.AddPersistentListener(game._OnFinishPlaying, wheel.EndWheelSpin);
		var slices = new (string field, REWARD type)[] { ("None_WheelReward", REWARD.NONE), ("WoodenChest_WheelReward", REWARD.CHEST_WOODEN), ("IronChest_WheelReward", REWARD.CHEST_IRON),
			("SilverChest_WheelReward", REWARD.CHEST_SILVER), ("GoldenChest_WheelReward", REWARD.CHEST_GOLD), ("MythrilChest_WheelReward", REWARD.CHEST_MYTHRIL) };
		foreach (var slice in slices)
		{
			var reward = Add<PrizeWheel_Reward>(game.gameObject, slice.field);
			// Each slice's reward event calls PrizeWon with the slice's REWARD value as an int
			// through a PersistentCall; e.g. IronChest_WheelReward passes (int)REWARD.CHEST_IRON,
			// and PersistentCall looks PrizeWon up by that argument's type, int.
			UnityEventTools.AddPersistentListener(reward._OnRewarded, Call(reward.gameObject, wheel, nameof(DungeonWheel.PrizeWon), (int)slice.type));
			// The slice is stored in the DungeonWheel field named in the row.
			typeof(DungeonWheel).GetField(slice.field).SetValue(wheel, reward);
		}
		// The spin button starts the mini game, which in turn fires the start and finish events
		// wired above.
		Tap(panel, "SpinWheel", game.StartPlay);
		wheel.TakePrize_Button = Tap(panel, "TakePrize", wheel.TakeReward);
		return wheel;
	}

	static SignUpReward BuildDailyReward(GameObject goodies)
	{
		var daily = Add<SignUpReward>(goodies, "TodayDailyReward");
		// Each named field gets its own child carrying the field's type.
		Own(daily, "Day2_Reward", "Day3_Reward", "Day4_Reward", "Day5_Reward", "Day6_Reward", "RewardIcon");
		daily.Reward_Button = Tap(daily.gameObject, "ClaimDailyReward", daily.ClaimDailyRewardClicked);
		return daily;
	}

	static LuckyPick BuildLuckyPick(GameObject goodies)
	{
		var lucky = Add<LuckyPick>(goodies, "LuckyPickWindow");
		Own(lucky, nameof(LuckyPick.RewardSpecialIcon));
		lucky.Rewards_GO = Go(lucky.gameObject, "Rewards");
		// The places show only once SpinClicked shuffles the rewards under them.
		lucky.HiddenPlaces_GO = Hidden(Go(lucky.gameObject, "HiddenPlaces"));
		// ShuffleRewards swaps among the first eight places, so the board has eight.
		for (int i = 0; i < 8; i++)
		{
			// Icon i and place i are added to their lists in step, so the same index in Rewards
			// and HiddenPlaces refers to the same position on the board.
			lucky.Rewards.Add(Add<EncounterRewardIcon>(lucky.Rewards_GO, "LuckyReward_" + i));
			GameObject place = Go(lucky.HiddenPlaces_GO, "LuckyPlace_" + i);
			// The argument is stored as a value when the call is made, not captured later, so
			// place 3 always reports 3.
			Tap(place, Call(place, lucky, nameof(LuckyPick.HiddenPlaceClicked), i));
			lucky.HiddenPlaces.Add(place);
		}
		lucky.Spin_Button = Tap(lucky.gameObject, "LuckySpin", lucky.SpinClicked);
		lucky.RefreshSpin_Button = Tap(lucky.gameObject, "LuckyRefresh", lucky.RefreshSpinClicked);
		return lucky;
	}

	static SocialPanel BuildSocialWindow(GameObject screens, GameObject menu)
	{
		var social = Hidden(Go(screens, "SocialWindow", typeof(SocialPanel))).GetComponent<SocialPanel>();
		GameObject root = social.gameObject;
		social.gamePanel = Hidden(Go(root, "NewGamePanel"));
		// The link is kept as a GameObject so that its label and reward marker can be added under
		// it.
		GameObject gameLink = Tap(social.gamePanel, "NewGameLink", social.NewGameLinkTapped).gameObject;
		Tap(social.gamePanel, "NewGameCancel", social.NewGameCancelTapped);
		social.messagePanel = Hidden(Go(root, "MessagePanel"));
		social.messageLinkButton = Tap(social.messagePanel, "MessageLink", social.MessageLinkTapped).gameObject;
		social.messageGotItButton = Tap(social.messagePanel, "MessageGotIt", social.MessageGotItTapped).gameObject;
		social.messageCancelButton = Tap(social.messagePanel, "MessageCancel", social.MessageCancelTapped).gameObject;
		// The panels' labels sit on the panels, so they show only while their panel does.
		social.gameName = Add<Text>(social.gamePanel, "NewGameName");
		social.gameDescription = Add<Text>(social.gamePanel, "NewGameDescription");
		social.gameIcon = Add<Image>(social.gamePanel, "NewGameIcon");
		social.gameLinkButtonText = Add<Text>(gameLink, "NewGameLinkText");
		social.gameLinkRewardGO = Go(gameLink, "NewGameLinkReward");
		social.gameLinkRewardText = Add<Text>(social.gameLinkRewardGO, "NewGameLinkRewardPrice");
		social.messageSubject = Add<Text>(social.messagePanel, "MessageSubject");
		social.messageBody = Add<Text>(social.messagePanel, "MessageBody");
		// The reward marker is a child of the got-it button, so hiding the button hides its price
		// too.
		social.messageGotItButtonReward = Go(social.messageGotItButton, "MessageGotItReward");
		social.messageGotItButtonRewardPrice = Add<Text>(social.messageGotItButtonReward, "MessageGotItRewardPrice");
		// The studio's links: one button per link, as SocialButton's ticks choose.
		foreach (string link in new[] { "Twitter", "Facebook", "Web", "MoreGames" })
		{
			var button = Add<SocialButton>(root, "Social" + link);
			// Exactly one flag is true on each button; e.g. SocialWeb has only web set.
			button.twitter = link == "Twitter";
			button.facebook = link == "Facebook";
			button.web = link == "Web";
			button.moreGames = link == "MoreGames";
			Tap(button.gameObject, button.Tapped);
		}
		// This back button only hides the social window, which was opened over the menu without
		// hiding it.
		Shows(root, "SocialWindow_Back", null, root);
		return social;
	}

	static ChatPanel BuildChatWindow(GameObject screens)
	{
		var chat = Add<ChatPanel>(screens, "ChatPanel");
		// The ChatPanel object stays active while the window under it starts hidden.
		GameObject window = chat.ChatWindow_GO = Hidden(Go(chat.gameObject, "ChatWindow"));
		chat.Message_Input = Add<InputField>(window, "ChatMessage");
		chat.Send_Buttton = Tap(window, "ChatSend", chat.SendButtonClicked);
		// Both labels sit on the send button.
		chat.Send_Text = Add<Text>(chat.Send_Buttton.gameObject, "Send_Text");
		chat.SendTimer_Text = Add<Text>(chat.Send_Buttton.gameObject, "SendTimer_Text");
		Tap(window, "Chat_Back", chat.BackButtonClicked);
		chat.ChatPopups_Toggle = Add<Toggle>(window, "ChatPopups");
		// This listener is dynamic: ChatPopupsToggled receives the toggle's new bool on each
		// change.
		UnityEventTools.AddPersistentListener(chat.ChatPopups_Toggle.onValueChanged, chat.ChatPopupsToggled);
		chat.ChatBox = Go(window, "ChatBox");
		var entry = PrefabOf<Chat_Entry>("ChatEntry");
		Tap(entry.gameObject, entry.ButtonClicked);
		// The entry prefab's root is its own button; the status entry prefab gets no button.
		chat.ChatEntryPrebaf = entry.gameObject;
		chat.ChatStatusEntryPrebaf = Prefab("ChatStatusEntry", typeof(ChatStatus_Entry));
		return chat;
	}

	static void BuildArmory(GUIManagerCM gui, EquipManager equip, TutorialManager tutorial, GameObject screens, GameObject menu)
	{
		GameObject armory = gui.InventoryScreen = Hidden(Go(screens, "InventoryScreen"));
		// Leaving the armory saves the equipped items (EquipClicked itself does not save).
		tutorial.Armory_Back = Shows(armory, "Armory_Back", menu, armory, equip.SaveEquip);
		equip.DollMarker_GO = Go(armory, "DollMarker");
		equip.PlayerName_Text = Add<Text>(armory, "ArmoryPlayerName");
		equip.EquipmentStats = Add<EquipPlayerStats>(armory, "EquipmentStats");
		equip.PlayerStats_GO = equip.EquipmentStats.gameObject;
		GameObject choosers = equip.EquipChoosers_GO = Go(armory, "EquipChoosers");
		// Each slot fills EquipManager's slot_Equiped_Piece field and the tutorial's
		// Armory_slot_Equip field, except that the tutorial names Body as Armor; e.g. Body sets
		// Body_Equiped_Piece and Armory_Armor_Equip.
		foreach (string slot in new[] { "Head", "Body", "Weapon", "Boots", "Ring", "Amulet" })
		{
			Equip_Piece piece = EquipPiece(choosers, slot + "_Equiped_Piece");
			typeof(EquipManager).GetField(slot + "_Equiped_Piece").SetValue(equip, piece);
			FieldInfo tutorialButton = typeof(TutorialManager).GetField("Armory_" + (slot == "Body" ? "Armor" : slot) + "_Equip");
			// The tutorial receives the Button that Tap added to the piece in EquipPiece.
			tutorialButton.SetValue(tutorial, piece.GetComponent<Button>());
		}
		// Each list of owned items sits two levels below the panel EquipTypeSelected shows.
		GameObject choice = equip.EquipChoice_GO = Hidden(Go(armory, "EquipChoice"));
		Tap(choice, "EquipChoice_Back", equip.EquipSelectBackButtonClicked);
		foreach (string list in new[] { "Weapons", "Body", "Head", "Boots", "Ring", "Amulet" })
			typeof(EquipManager).GetField("EquipButtons_" + list + "_list").SetValue(equip, Go(Go(Go(choice, list + "Choice"), list + "Scroll"), "EquipButtons_" + list + "_list"));
		// The description sits inside the choice panel, so it shows and hides with that panel.
		EquipDescriptionScreen description = equip.EquipDescription = Add<EquipDescriptionScreen>(choice, "EquipDescription");
		description.SelectedItem_EquipPiece = EquipPiece(description.gameObject, "SelectedItem");
		Own(description, nameof(EquipDescriptionScreen.ItemStarsProgress));
		description.EquipItem_Button = Tap(description.gameObject, "EquipItem", description.EquipClicked);
		description.LevelUP_Button = tutorial.Armory_UpgradeShowWindow = Tap(description.gameObject, "LevelUp", description.UpgradeClicked);
		// The upgrade window sits directly under the armory, not under the choice panel.
		UpgradeItemPanel upgrade = description.UpgradeWindow = Hidden(Go(armory, "UpgradeWindow", typeof(UpgradeItemPanel))).GetComponent<UpgradeItemPanel>();
		upgrade.Upgrade_Button = tutorial.Armory_Upgrade = Tap(upgrade.gameObject, "Upgrade", upgrade.Upgrade);
		tutorial.Armory_Upgrade_Back = Tap(upgrade.gameObject, "Upgrade_Back", upgrade.HideUpgradeWindow);
	}

	/// <summary>An item button: the piece, its own level stars, and a Button that calls its ButtonClicked.</summary>
	static Equip_Piece EquipPiece(GameObject parent, string name)
	{
		// A null parent makes the piece a prefab, as for EquipButton, instead of a child.
		var piece = (parent == null ? Prefab(name) : Go(parent, name)).AddComponent<Equip_Piece>();
		Own(piece, nameof(Equip_Piece.EquipLevelStars));
		// The piece's own object is its button.
		Tap(piece.gameObject, piece.ButtonClicked);
		return piece;
	}

	static void BuildSpellbook(SpellManager spells, TutorialManager tutorial, GameObject screens, GameObject menu)
	{
		// The spellbook must stay directly under UI_Screens, because BuildMainMenu finds it there
		// by name.
		GameObject book = Hidden(Go(screens, "SpellbookScreen"));
		spells.DeckSize_Text = Add<Text>(book, "DeckSize");
		spells.ActiveSpellList_GO = Go(book, "ActiveSpellList");
		spells.SpellList_GO = Go(book, "SpellList");
		// Its back button hides the book, shows the menu, then calls LeavingSpellbookScreen.
		tutorial.Spellbook_Back = Shows(book, "Spellbook_Back", menu, book, spells.LeavingSpellbookScreen);
	}

	static void BuildBattle(GUIManagerCM gui, CombatManager combat, TutorialManager tutorial)
	{
		// The battle canvas and the GUI manager's battle screen are the same object.
		GameObject battle = combat.BattleCanvas_GO = gui.Battle_Screen;
		combat.LevelProgress = Add<LevelProgress>(battle, "LevelProgress");
		combat.LevelProgress.StageDotPrefab = Prefab("StageDot", typeof(StageDot));
		combat.SpellDrawTimer = Add<SpellDrawTimer>(battle, "SpellDrawTimer");
		DeathPanel death = combat.DeathWindow = Hidden(Go(battle, "DeathWindow", typeof(DeathPanel))).GetComponent<DeathPanel>();
		Tap(death.gameObject, "DeathSkip", death.SkipClicked);
		Tap(death.gameObject, "DeathRevive", death.ReviveClicked);
		Tap(death.gameObject, "DeathAd", death.AdClicked);
		// The tutorial's battle back button is the surrender button.
		tutorial.Battle_Back = Tap(battle, "Surrender", combat.SurrenderClicked);
		combat.HeroesPanel_Player_GO = Go(battle, "HeroesPanel_Player");
		combat.HeroesPanel_Enemy_GO = Go(battle, "HeroesPanel_Enemy");
		combat.SpellPanel_GO = Go(battle, "SpellPanel");
		combat.TokenAmount_Text = Add<Text>(battle, "TokenAmount_Text");
	}

	static void BuildEffects(GUIManagerCM gui, UtilsManager utils)
	{
		// Effects is a scene root of its own, separate from the canvas and the managers.
		GameObject effects = Go(null, "Effects");
		// What each PlayMaker graph calls back when its animation is over (the next frame here).
		PlayMakerFSM Fsm(string name) { return Add<PlayMakerFSM>(effects, name); }
		// The handler only schedules call; nothing of call runs while the event itself is handled.
		void Later(PlayMakerFSM fsm, string evt, Action call) { fsm.OnEvent(evt, () => PlayerLoop.RunNextFrame(call)); }
		// Reverses the switch into battle: hides the battle screen and shows UI_Screens.
		void BackFromBattle() { gui.Battle_Screen.SetActive(false); gui.UI_Screens.SetActive(true); }
		gui.Effects_Flow = Fsm("Effects_Flow");
		// The reward pop-up shows the rows the game switched on (here: a log line), then hides them and asks for the next one.
		string[] rewardRows = { "Spell", "Recipe", "Gold_Exp", "Gems", "Meat", "Iron", "Coal", "Silver", "Ruby", "Valor", "WoodenChest", "IronChest", "SilverChest", "GoldenChest", "MythrilChest" };
		// The reward rows read and write the flow graph's variables through this one collection.
		HutongGames.PlayMaker.FsmVariables rewards = gui.Effects_Flow.FsmVariables;
		// Builds one row's text; e.g. if IronAmount holds 5 the Iron row reads "5 Iron", while a
		// chest row such as WoodenChest shows only its amount, with no name after it.
		string RewardRow(string row)
		{
			int spell = rewards.FindFsmInt("Spell_Reward_SPELL_TYPE").Value, recipe = rewards.FindFsmInt("Recipe_EQUIP_TYPE").Value;
			// The spell row also sets the reward's spell icon and names the spell by casting the
			// int to SPELL_TYPE.
			if (row == "Spell") { gui.SetSpellIconInReward(spell); return rewards.FindFsmString("Spell_Reward_ShardAmount").Value + " " + (PrefabManager.SPELL_TYPE)spell + " spell"; }
			if (row == "Recipe") { gui.SetRecipeIconInReward(recipe); return rewards.FindFsmString("RecipeName").Value + " recipe"; }
			if (row == "Gold_Exp") return rewards.FindFsmString("GoldAmount").Value + " Gold, " + rewards.FindFsmString("ExpAmount").Value + " Exp";
			return rewards.FindFsmString(row + "Amount").Value + (row.EndsWith("Chest") ? "" : " " + row);
		}
		// Logs only the rows whose _Reward_Active flag is true, joined by commas.
		gui.Effects_Flow.OnEvent("ShowRewards", () => Debug.Log("Reward: " + string.Join(", ", rewardRows.Where(r => rewards.FindFsmBool(r + "_Reward_Active").Value).Select(RewardRow))));
		// This handler is deferred a frame, so the log above reads the flags before they are
		// cleared; then GUIManagerCM.ShowRewardsEffect is called.
		Later(gui.Effects_Flow, "ShowRewards", () => { foreach (string r in rewardRows) rewards.FindFsmBool(r + "_Reward_Active").Value = false; gui.ShowRewardsEffect(); });
		gui.VictoryEffect_FSM = Fsm("VictoryEffect_FSM");
		// Each outcome first leaves the battle screen and then reports the result to UtilsManager.
		Later(gui.VictoryEffect_FSM, "Victory", () => { BackFromBattle(); utils.PlayerEndsEncounter(true); });
		Later(gui.VictoryEffect_FSM, "Defeat", () => { BackFromBattle(); utils.PlayerEndsEncounter(false); });
		Later(gui.VictoryEffect_FSM, "DungeonOver", () => { BackFromBattle(); utils.PlayerEndsDungeon(); });
		gui.Messages_FSM = Fsm("Messages_FSM");
		// The message banner shows its text (here: a log line) and hides again.
		foreach (string size in new[] { "Large", "Small" })
		{
			// size is declared by the foreach, so each lambda captures its own value and reads
			// LargeMessageText or SmallMessageText.
			gui.Messages_FSM.OnEvent("Show" + size + "Message", () => Debug.Log("Message: " + gui.Messages_FSM.FsmVariables.FindFsmString(size + "MessageText").Value));
			// The GUI manager's callback runs a frame after the message is shown.
			Later(gui.Messages_FSM, "Show" + size + "Message", gui.MessageHid_FSMCallback);
		}
	}

	static void BuildTutorials(TutorialManager tutorial)
	{
		// Child 1 of each step holds Tooltip/SkipTutorial/SkipTutorial_Button; steps 8 and 23 wait for their own continue button.
		for (int i = 0; i < 24; i++)
		{
			// Steps are prefabs Tutorial_0 to Tutorial_23, added to Tutorials in index order.
			GameObject step = Prefab("Tutorial_" + i);
			// Steps 8 and 23 get a continue button that spawns the next step; every other step
			// gets an Arrow object instead.
			if (i == 8 || i == 23) Tap(step, "TutorialContinue", tutorial.SpawnNextTutorial);
			else Go(step, "Arrow");
			// The popup is made after the continue button or Arrow, which is why it ends up as
			// child 1; the skip button path is the same for all 24 steps.
			Go(Go(Go(Go(step, "Tutorial_" + i + "_Popup"), "Tooltip"), "SkipTutorial"), "SkipTutorial_Button", typeof(Button));
			tutorial.Tutorials.Add(step);
		}
	}

	static void BuildPrefabs(PrefabManager prefabs, GameObject menu)
	{
		// Network objects: the player's status, the hero and monster cards, the buffs.
		var status = PrefabOf<HeroStatus>("PlayerStatus");
		// The ready check's button and labels sit on their own child of the status prefab.
		GameObject ready = Go(status.gameObject, "ReadyCheckEntry");
		status.StatusReady_Button = Tap(ready, "StatusReady", status.ReadyButtonClicked);
		status.ReadyStatus_Text = Add<Text>(ready, "ReadyStatus");
		status.PlayerNameReadyCheck_Text = Add<Text>(ready, "PlayerNameReadyCheck");
		prefabs.PlayerStatusPrefab = status.gameObject;

		var card = PrefabOf<HeroCard>("HeroCard");
		// The health image is three levels down: HealthPanel/HealthBar/HealthProgress.
		card.HealthProgress_Image = Add<Image>(Go(Go(card.gameObject, "HealthPanel"), "HealthBar"), "HealthProgress");
		card.Select_Button = Tap(card.gameObject, "Select", card.SelectButtonClicked);
		card.BuffList_GO = Go(Go(card.gameObject, "BuffPanel"), "BuffList");
		card.DebuffList_GO = Go(Go(card.gameObject, "DebuffPanel"), "DebuffList");
		prefabs.HeroPrefab = card.gameObject;

		var buff = PrefabOf<HeroBuff>("HeroBuff");
		buff.Select_Button = Tap(buff.gameObject, "BuffSelect", buff.BuffClicked);
		prefabs.HeroBuff_Prefab = buff.gameObject;

		// The hand, the mana tokens and the spellbook.
		var handSpell = PrefabOf<HeroSpell>("HeroSpell");
		// Spell_Button and SpellButton both hold the same Button.
		handSpell.Spell_Button = handSpell.SpellButton = Tap(handSpell.gameObject, "CastSpell", handSpell.ButtonClicked);
		SpellTexts(handSpell);
		prefabs.SpellPrefab = handSpell.gameObject;
		prefabs.TokenPrefab = Prefab("Token", typeof(Token));
		prefabs.TokenPlacePrefab = Prefab("TokenPlace", typeof(TokenPlace));
		// A null parent makes this simple spell a prefab.
		prefabs.SpellSimplePrefab = SimpleSpell(null, "HeroSpellSimple").gameObject;
		GameObject familyRow = Prefab("SpellbookFamily");
		// The family component sits on a child, and the prefab stored below is the outer row.
		var family = Add<SpellBookFamily>(familyRow, "Family");
		GameObject rarities = Go(family.gameObject, "Spells");
		foreach (string rarity in new[] { "Common", "Uncommon", "Rare", "Epic", "Legendary" })
			typeof(SpellBookFamily).GetField("Spell_" + rarity).SetValue(family, SimpleSpell(rarities, "Spell_" + rarity));
		// An unowned family shows its kill task, and the learn button once the task is done.
		family.TaskList_GO = Hidden(Go(family.gameObject, "TaskList"));
		family.Objective_GO = Go(family.TaskList_GO, "Objective");
		family.Task_Objective = Add<Objective>(family.Objective_GO, "Task_Objective");
		family.UnlockSpell_GO = Go(family.TaskList_GO, "UnlockSpell");
		family.LearnSpell_Button = Tap(family.UnlockSpell_GO, "LearnSpell", family.LearnSpellClicked);
		// Reuses the help button that SimpleSpell added as a direct child of Spell_Common.
		family.Help_Button = family.Spell_Common.transform.Find("Spell_Common_Help").GetComponent<Button>();
		prefabs.SpellbookSpellPrefab = familyRow;

		// Effects that PlayMaker graphs animate: they carry the graph's variables.
		foreach (FieldInfo f in typeof(PrefabManager).GetFields().Where(f => f.FieldType == typeof(GameObject) && (f.Name.EndsWith("SpellPrefab") || f.Name.EndsWith("SpellPrafab") || f.Name.EndsWith("DamageEffect") || f.Name == "ReduceTimeEffect") && f.Name != "SpellPrefab" && f.Name != "SpellbookSpellPrefab"))
			f.SetValue(prefabs, Prefab(f.Name, typeof(PlayMakerFSM)));

		Dolls(prefabs);

		// Rows, entries and panels the screens fill.
		prefabs.PickLock_Prefab = Prefab("PickLock");
		// The component and its button sit on a child Picklock, not on the prefab's root.
		var picklock = Add<Picklock>(prefabs.PickLock_Prefab, "Picklock");
		Tap(picklock.gameObject, picklock.ButtonClicked);
		var chest = PrefabOf<RewardChest>("RewardChest");
		chest.ChestButton = Tap(chest.gameObject, chest.ButtonClicked);
		// The clock, the gem price and the hours sit on the panels ChestState shows and hides.
		chest.ClockTime_Text = Add<Text>(chest.Clock_GO = Go(chest.gameObject, "Clock_GO"), "ClockTime_Text");
		chest.OpenForGemsAmount_Text = Add<Text>(chest.OpenForGems_GO = Go(chest.gameObject, "OpenForGems_GO"), "OpenForGemsAmount_Text");
		chest.HoursToUnlock_Text = Add<Text>(chest.TimeToUnlock = Go(chest.gameObject, "TimeToUnlock"), "HoursToUnlock_Text");
		prefabs.RewardChest_Prefab = chest.gameObject;
		prefabs.PriceEntry_Prefab = Prefab("PriceEntry", typeof(PriceEntry));
		prefabs.StatsEntry_Prefab = Prefab("StatEntry", typeof(StatEntry));
		prefabs.StatsEntryTitle_Prefab = Prefab("StatEntryTitle", typeof(StatEntryTitle));
		prefabs.TooltipPrefab = Prefab("Tooltip", typeof(Tooltip), typeof(TooltipGraph));
		// The tooltip's own object is a close button.
		Tap(prefabs.TooltipPrefab, prefabs.TooltipPrefab.GetComponent<TooltipGraph>().Close);
		prefabs.EquipButton_Prefab = EquipPiece(null, "EquipButton").gameObject;
		var forgeItem = PrefabOf<ForgeItem>("ForgeItem");
		Tap(forgeItem.gameObject, "ForgeButton", forgeItem.ForgeButtonClicked);
		prefabs.ForgeItemPrefab = forgeItem.gameObject;
		var forgeSet = PrefabOf<ForgeSetItem>("ForgeSetItem");
		forgeSet.Item_Button = Tap(forgeSet.gameObject, forgeSet.ButtonClicked);
		prefabs.ForgeSetEntryPrefab = forgeSet.gameObject;
		prefabs.InspectPanel_Prefab = InspectPanel();
		prefabs.MonsterHuntEntry_Prefab = Prefab("MonsterHuntEntry", typeof(MonsterHuntEntry));
		var rewardIcon = PrefabOf<EncounterRewardIcon>("EncounterReward");
		Tap(rewardIcon.gameObject, rewardIcon.ButtonClicked);
		prefabs.EncounterReward_Prefab = rewardIcon.gameObject;
		prefabs.ObjectivePrefab = Prefab("Objective", typeof(Objective));

		// Screens made on first use.
		prefabs.Screen_MonsterHunterPanel_Prefab = MonsterHuntScreen(menu);
		prefabs.Screen_Forge_Prefab = ForgeScreen();
		prefabs.Screen_Shop_Prefab = ShopScreen();
		// Besides returning the screen, BazaarScreen fills PrefabManager's offer data.
		prefabs.Screen_Bazaar_Prefab = BazaarScreen(prefabs);
		prefabs.Screen_Singleplayer_Prefab = SingleplayerScreen();
	}

	/// <summary>Character dolls: the three heroes, the monsters and the bosses.</summary>
	static void Dolls(PrefabManager prefabs)
	{
		foreach (FieldInfo f in typeof(PrefabManager).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.EndsWith("Character_Prefab")))
			f.SetValue(prefabs, Prefab(f.Name.Replace("_Prefab", ""), typeof(CharacterDoll), typeof(CharacterDollController)));
	}

	static HeroSpellSimple SimpleSpell(GameObject parent, string name)
	{
		GameObject go = parent == null ? Prefab(name) : Go(parent, name);
		var spell = go.AddComponent<HeroSpellSimple>();
		spell.SpellButton = Tap(go, spell.ButtonClicked);
		// The help button is a child named after the spell with _Help, which is how BuildPrefabs
		// later finds Spell_Common_Help.
		Tap(go, name + "_Help", spell.HelpButtonClicked);
		SpellTexts(spell);
		return spell;
	}

	/// <summary>The card's count and mana labels sit on panels of their own, which the card shows and hides.</summary>
	static void SpellTexts(HeroSpellBase spell)
	{
		// It takes the shared base type, so both HeroSpell and HeroSpellSimple use it.
		spell.Quantity_Text = Add<Text>(Go(spell.gameObject, "QuantityPanel"), "Quantity_Text");
		spell.TokenReq_Text = Add<Text>(Go(spell.gameObject, "TokenReqPanel"), "TokenReq_Text");
	}

	/// <summary>The inspect window: PlayerInspect on its root (DestroySelf ends the whole window), with its own item pieces.</summary>
	static GameObject InspectPanel()
	{
		var inspect = PrefabOf<PlayerInspect>("InspectPanel");
		foreach (string slot in new[] { "Head", "Body", "Weapon", "Boots", "Amulet", "Ring" })
			typeof(PlayerInspect).GetField("Equip_" + slot).SetValue(inspect, EquipPiece(inspect.gameObject, "Equip_" + slot));
		GameObject next = Go(inspect.gameObject, "InspectNextHero"), previous = Go(inspect.gameObject, "InspectPreviousHero");
		// NextHero receives true for the next hero and false for the previous one; PersistentCall
		// finds it by the argument's type, bool.
		Tap(next, Call(next, inspect, nameof(PlayerInspect.NextHero), true));
		Tap(previous, Call(previous, inspect, nameof(PlayerInspect.NextHero), false));
		Tap(inspect.gameObject, "InspectClose", inspect.DestroySelf);
		return inspect.gameObject;
	}

	static GameObject MonsterHuntScreen(GameObject menu)
	{
		var hunt = PrefabOf<MonsterHunt>("MonsterHuntScreen");
		hunt.Perk = Add<HuntPerk>(hunt.gameObject, "Perk");
		// The perk keeps a reference back to its hunt screen.
		hunt.Perk.ParentMonsterHunt = hunt;
		hunt.Perk.Claim_Button = Tap(hunt.Perk.gameObject, "ClaimPerk", hunt.Perk.ClaimPerk);
		hunt.MyPosition_MonsterHunt = Add<MonsterHuntEntry>(hunt.gameObject, "MyPosition");
		// Each tap spawns a window: its back button destroys it, as the game's other spawned windows end.
		Shows(hunt.gameObject, "MonsterHunt_Back", menu, null, Call(hunt.gameObject, hunt.gameObject, "Destroy", hunt.gameObject));
		return hunt.gameObject;
	}

	static GameObject ForgeScreen()
	{
		var forge = PrefabOf<Forge>("ForgeScreen");
		// The forge closes through its own Close_Clicked rather than a Shows button.
		Tap(forge.gameObject, "Forge_Back", forge.Close_Clicked);
		// The recipe catalogue is filled by Forge.SetupItems itself.
		return forge.gameObject;
	}

	static GameObject ShopScreen()
	{
		var shop = PrefabOf<ShopItemInfoPanel>("ShopScreen");
		// Purchase sits on the item panel that ShowItemInfo shows and a purchase hides.
		shop.DisplayPanel = Hidden(Go(shop.gameObject, "DisplayPanel"));
		shop.Purchase_Button = Tap(shop.DisplayPanel, "Purchase", shop.PurchaseButtonClicked);
		Tap(shop.gameObject, "Shop_Back", shop.BackButtonClicked);
		// One ShopItem per SHOP_ITEM_ID value, named after it, so a new enum value adds a shop
		// item here.
		foreach (ShopItem.SHOP_ITEM_ID id in Enum.GetValues(typeof(ShopItem.SHOP_ITEM_ID)))
		{
			var item = Add<ShopItem>(shop.gameObject, "ShopItem_" + id);
			item.ShopItemID = id;
			Tap(item.gameObject, item.ButtonClicked);
		}
		return shop.gameObject;
	}

	static GameObject BazaarScreen(PrefabManager prefabs)
	{
		// The exchange offers (inspector assets): price and reward in the game's currencies.
		var data = new (VC price, int priceAmount, VC reward, int rewardAmount)[]
		{
			(VC.GOLD, 500, VC.COAL, 5), (VC.GOLD, 500, VC.IRON, 5), (VC.GOLD, 2000, VC.SILVER, 5), (VC.GEMS, 20, VC.RUBY, 2),
			(VC.COAL, 10, VC.GOLD, 300), (VC.IRON, 10, VC.GOLD, 300), (VC.SILVER, 5, VC.GOLD, 1500), (VC.GEMS, 10, VC.GOLD, 1000),
		};
		// The eight offers go into PrefabManager's list, not into the screen prefab; the screen
		// itself has only four places.
		foreach (var d in data)
			prefabs.BazarOffersData.Add(new BazaarOfferData { Price_Type = d.price, Price_Amount = d.priceAmount, Reward_Type = d.reward, Reward_Amount = d.rewardAmount });
		var bazaar = PrefabOf<BazaarWindow>("BazaarScreen");
		for (int i = 0; i < 4; i++)
		{
			var offer = Add<BazaarOffer>(bazaar.gameObject, "BazaarOffer_" + i);
			// Places are numbered 0 to 3 in creation order and added to BazaarOffers in that
			// order.
			offer.BazaarPlaceNumber = i;
			offer.BuyButton = Tap(offer.gameObject, "BazaarBuy_" + i, offer.BuyButtonClicked);
			// The greyed-out look of an unaffordable or bought offer (its refresh also locks the buy button).
			offer.DisabledEffectItemsList.Add(Add<_2dxFX_GrayScale>(offer.gameObject, "BazaarOfferGray_" + i));
			bazaar.BazaarOffers.Add(offer);
		}
		Tap(bazaar.gameObject, "Bazaar_Back", bazaar.BackButton_Clicked);
		bazaar.RefreshOffers_GO = Go(bazaar.gameObject, "RefreshOffers");
		// The refresh calls ReloadOffers(false) through a PersistentCall, found by the bool
		// argument.
		Tap(bazaar.RefreshOffers_GO, Call(bazaar.RefreshOffers_GO, bazaar, nameof(BazaarWindow.ReloadOffers), false));
		return bazaar.gameObject;
	}

	/// <summary>The single-player map: chapter 1 with its eleven encounters and seven quest givers, the encounter and quest panels.</summary>
	static GameObject SingleplayerScreen()
	{
		var sp = PrefabOf<SingleplayerManager>("SingleplayerScreen");
		GameObject root = sp.gameObject;
		MainMap map = sp.MapWindow = Add<MainMap>(root, "Map");
		GameObject chapter = Hidden(Go(root, "Chapter1"));
		// Chapters_GO and ChapterMinPower are parallel lists: chapter 1 is index 0 with a minimum
		// power of 0.
		map.Chapters_GO.Add(chapter);
		map.ChapterMinPower.Add(0);
		sp.Map_Back = Tap(map.gameObject, "Map_Back", sp.BackButtonClicked);
		// Both buttons show chapter 1 without hiding the map.
		sp.Map_Chapter_1 = Shows(map.gameObject, "Map_Chapter_1", chapter, null);
		sp.Map_ElvenWoods = Shows(map.gameObject, "Map_ElvenWoods", chapter, null);
		sp.Chapter1_Back = Tap(chapter, "Chapter1_Back", map.ShowMainMap);

		// Encounters: the enemies of chapter 1 and the ranges a roll draws from.
		var enemies = new List<HERO> { HERO.SKELETON, HERO.SKELETON_MAGE, HERO.SKELETON_WARRIOR, HERO.OGRE };
		for (int i = 1; i <= 11; i++)
		{
			GameObject button = Go(chapter, "Chapter1_Encounter" + i);
			var encounter = button.AddComponent<EncounterGenerator>();
			// Encounter IDs run from 1 to 11, matching the numbers in the object and field names.
			encounter.EncounterButtonID = i;
			encounter.Encounter_Button = Tap(button, encounter.EncounterButtonClicked);
			encounter.Alternation_Text = Add<Text>(encounter.Alternation_GO = Go(button, "Alternation_GO"), "Alternation_Text");
			// The tutorial's fight (encounter 1) is against skeletons: its kill opens the first spell family to learn (tutorial step 13).
			encounter.PossibleEnemies = i == 1 ? new List<HERO> { HERO.SKELETON } : enemies;
			encounter.MinEnemiesAllowed = 1;
			// Integer division raises the cap: encounters 1 to 3 allow 2 enemies, 4 to 7 allow 3,
			// and 8 to 11 allow 4.
			encounter.MaxEnemiesAllowed = 2 + i / 4;
			encounter.AllowedStatAlternation = new List<PrefabManager.STAT_TYPE> { PrefabManager.STAT_TYPE.HEALTH, PrefabManager.STAT_TYPE.DEFENSE };
			// These lists are parallel to AllowedStatAlternation: index 0 is HEALTH and index 1
			// DEFENSE, so a shrine raises health by 5 to 15 and defense by 1 to 3, and a curse
			// lowers them by the same ranges.
			encounter.StatAlternationAmountMin_Shrine = new List<int> { 5, 1 };
			encounter.StatAlternationAmountMax_Shrine = new List<int> { 15, 3 };
			encounter.StatAlternationAmountMin_Curse = new List<int> { -15, -3 };
			encounter.StatAlternationAmountMax_Curse = new List<int> { -5, -1 };
			encounter.Min_BonusReward_Treasure = 50;
			encounter.Max_BonusReward_Treasure = 150;
			// The SingleplayerManager field Chapter1_EncounterN holds the encounter's button, not
			// the generator.
			typeof(SingleplayerManager).GetField("Chapter1_Encounter" + i).SetValue(sp, encounter.Encounter_Button);
			sp.Encounters_All.Add(encounter);
		}
		var refresh = Add<RefreshChapterButton>(chapter, "RefreshChapter");
		refresh.RegenerationCost = 500;
		// new List copies the eleven encounters, so later changes to Encounters_All do not reach
		// the refresh button.
		refresh.EncountersToRegenerate = new List<EncounterGenerator>(sp.Encounters_All);
		Tap(refresh.gameObject, refresh.ButtonClicked);

		QuestInfoPanel quest = sp.QuestWindow = Hidden(Go(root, "QuestWindow", typeof(QuestInfoPanel))).GetComponent<QuestInfoPanel>();
		quest.Claim_Button = Tap(quest.gameObject, "QuestClaim", quest.ClaimButtonClicked);
		Shows(quest.gameObject, "Quest_Back", null, quest.gameObject);
		// Quest givers: kill a number of one chapter enemy for gold.
		for (int i = 1; i <= 7; i++)
		{
			GameObject button = Go(chapter, "Chapter1_QuestGiver" + i);
			var giver = button.AddComponent<QuestGiver>();
			giver.Questgiver_ID = i;
			// (i - 1) % 4 cycles through the four enemies: givers 1 and 5 want skeletons, 2 and 6
			// skeleton mages, 3 and 7 skeleton warriors, 4 an ogre.
			giver.EnemyType = new List<HERO> { enemies[(i - 1) % enemies.Count] };
			// Giver i asks for 3i kills and pays 200i gold; e.g. giver 7 asks for 21 kills for
			// 1400 gold.
			giver.EnemyCount = new List<int> { 3 * i };
			giver.RewardType = new List<REWARD> { REWARD.VC_GOLD };
			giver.RewardAmount = new List<int> { 200 * i };
			// The quest window is shown first, then QuestGiverClicked runs.
			giver.Questgiver_Button = Tap(button, Call(button, quest.gameObject, "SetActive", true), giver.QuestGiverClicked);
			typeof(SingleplayerManager).GetField("Chapter1_QuestGiver" + i).SetValue(sp, giver.Questgiver_Button);
			sp.QuestGiversList.Add(giver);
		}

		EncounterPanel panel = sp.EncounterWindow = Hidden(Go(root, "EncounterWindow", typeof(EncounterPanel))).GetComponent<EncounterPanel>();
		// The field EncounterFight_Back holds the Fight button.
		sp.EncounterFight_Back = Tap(panel.gameObject, "Fight", sp.FightButton_Clicked);
		sp.Encounter_Back = Shows(panel.gameObject, "Encounter_Back", null, panel.gameObject);
		return root;
	}

	/// <summary>The admin tool's scene: log-in, account transfer and inspection of a player.</summary>
	public static void BuildAdmin()
	{
		GameObject root = Go(null, "AdminTool");
		// Inside MainScene, Admin is also the string constant, but in a type argument C# looks up
		// only types, so this adds the Admin component.
		var admin = Add<Admin>(root, "Admin");
		Tap(admin.gameObject, "Transfer", admin.TransferAccountClicked);
		Tap(admin.gameObject, "Inspect", admin.InspectClicked);
		// The admin scene builds only the managers and prefabs the inspect window uses.
		var prefabs = Add<PrefabManager>(root, "PrefabManager");
		Add<UtilsManager>(root, "UtilsManager");
		Add<EquipManager>(root, "EquipManager");
		// The inspect window reads other players through PlayfabManagerCM; disabled, it does not log the game in.
		Add<PlayfabManagerCM>(root, "PlayfabManagerCM").enabled = false;
		// Unlike the hub's account object, this one has no Facebook linker.
		Go(root, "PlayFabAccount", typeof(PlayFabAccount), typeof(PlayFabLogin));
		Add<PlayFabServerTime>(root, "PlayFabServerTime");
		Add<VersionDetection>(root, "VersionDetection");
		Add<SoftBanDetection>(root, "SoftBanDetection");
		Add<MultipleLoginDetection>(root, "MultipleLoginDetection");
		prefabs.InspectPanel_Prefab = InspectPanel();
		prefabs.SpellSimplePrefab = SimpleSpell(null, "HeroSpellSimple").gameObject;
		Dolls(prefabs);
		// Fill receives this root and the prefabs made just above.
		Fill(root);
	}
}

/// <summary>
/// An inspector listener with a fixed argument (GameObject.SetActive(true), LuckyPick.HiddenPlaceClicked(3), Object.Destroy(window)...): Unity keeps
/// these in the scene; the stand-in's UnityEventTools adds argument-less calls, which call this.
/// </summary>
public class PersistentCall : MonoBehaviour
{
	/// <summary>
	/// The check below uses Unity's == operator, so a destroyed target also counts as null and the
	/// call does nothing.
	/// </summary>
	public UnityEngine.Object target;
	public string method;
	/// <summary>
	/// Must not be null, because its runtime type selects the method overload.
	/// </summary>
	public object argument;

	public void Invoke()
	{
		if (target == null) return;
		// Finds a public method with that name whose single parameter takes the argument's runtime
		// type, searching instance methods and public static ones inherited from base classes; for
		// a static method the target passed to Invoke is ignored.
		try { target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, new[] { argument.GetType() }, null).Invoke(target, new[] { argument }); }
		catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
	}
}
