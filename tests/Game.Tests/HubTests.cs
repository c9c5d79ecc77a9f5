using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using BrivaVia;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The BrivaVia hub as the main scene holds it: currencies, the login and its verdicts, energy, achievements, the daily reward path.</summary>
public class HubTests : GameTest
{
	/// <summary>Quits and starts the game again on the same data folder, optionally as another device.</summary>
	void Restart(string device = null)
	{
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", device);
		PlayerLoop.Reset(DataFolder);
		Scenes.RegisterAll();
	}

	/// <summary>Loads the main scene, lets the caller set what the inspector would, then runs the login.</summary>
	static void StartMainSceneWith(Action inspector)
	{
		PlayerLoop.LoadScene(Scenes.Main);
		inspector();
		Run(3f);
	}

	static bool Loaded { get { return PlayerLoop.Logged.Any(l => l.Contains("logged in and loaded")); } }

	/// <summary>The balance the PlayFab title keeps for the logged-in player.</summary>
	static int ServerBalance(string code)
	{
		int balance = -1;
		PlayFabClientAPI.GetUserInventory(new GetUserInventoryRequest(), r => balance = r.VirtualCurrency[code], null);
		Run(0.1f);
		return balance;
	}

	static string UserData(string key)
	{
		string value = null;
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => value = r.Data.ContainsKey(key) ? r.Data[key].Value : null, null);
		Run(0.1f);
		return value;
	}

	[Fact]
	public void CurrencyAddAndSubtractChangeTheServerBalanceAndAnOverdraftFails()
	{
		StartMainScene();
		Currency gold = Lantelin.Currency.Gold;
		int changes = 0;
		gold.CurrencyChanged += () => changes++;

		gold.AddCurrency(250);
		Run(0.1f);
		Assert.Equal(1250, gold.Amount);
		Assert.Equal(1250, ServerBalance("GO"));
		Assert.Equal(1, changes);

		bool? subtracted = null;
		gold.SubtractCurrency(50, ok => subtracted = ok);
		Run(0.1f);
		Assert.True(subtracted);
		Assert.Equal(1200, gold.Amount);
		Assert.Equal(1200, ServerBalance("GO"));
		Assert.Equal(2, changes);

		gold.SubtractCurrency(5000, ok => subtracted = ok);
		Run(0.1f);
		Assert.False(subtracted);
		gold.SubtractCurrency(5000);
		Run(0.1f);
		Assert.Equal(1200, gold.Amount);
		Assert.Equal(1200, ServerBalance("GO"));
		Assert.Equal(2, changes);
	}

	[Fact]
	public void LoginHandsTitleUserInventoryAndServerTimeToTheSceneAndReportsItsVerdicts()
	{
		var verdicts = new List<LOGIN_STAUS>();
		void Listen() { Skorepina.Account.Login.OnLoginSuccessEvent += verdicts.Add; }
		// Device A: title data (version, game-day hours), user data, inventory and server time reach the participants.
		StartMainSceneWith(Listen);
		Assert.True(Loaded);
		LOGIN_STAUS ok = Assert.Single(verdicts);
		Assert.True(ok.VERSION_OK && ok.MULTIPLE_LOGIN_DETECTION_OK && !ok.SOFT_BANNED);
		Assert.Equal(new[] { 1000, 100, 50 }, new[] { Lantelin.Currency.Gold.Amount, Lantelin.Currency.Gems.Amount, Lantelin.Currency.Food.Amount });
		Assert.InRange(Lantelin.NextTimeChecker.GameDayClock.GetSecondToNextGameDay(), 0, 24 * 3600);
		Assert.Contains("MultipleLoginDetection - CheckMultipleLogin - DeviceID passed.", PlayerLoop.Logged);
		string deviceA = SystemInfo.deviceUniqueIdentifier, accountA = PlayerManagerCM.instance.PlayfabID;
		Assert.Equal(deviceA, UserData("Lantelin_LoggedDeviceID"));

		// An installed version older than the title's fails the version check: the update screen, no game.
		Restart();
		verdicts.Clear();
		StartMainSceneWith(() => { Listen(); Object.FindObjectOfType<VersionDetection>().version = 0.9f; });
		Assert.False(Assert.Single(verdicts).VERSION_OK);
		Assert.True(GUIManagerCM.instance.Login_UpdateNeeded_GO.activeSelf);
		Assert.False(Loaded);

		// On a device whose language writes a decimal comma, the title's "1.0" is still version one: the check passes.
		Restart();
		verdicts.Clear();
		var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo before = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = comma;
		try { StartMainSceneWith(Listen); }
		finally { CultureInfo.CurrentCulture = before; }
		Assert.True(Assert.Single(verdicts).VERSION_OK);

		// Device B gets A's account data while A is still logged in: within the lock time the login is refused.
		Restart("device-B");
		StartMainScene();
		string accountB = PlayerManagerCM.instance.PlayfabID;
		Run(1f);
		Skorepina.TransferAccount.TransferAccountFromTo(accountA, accountB);
		Run(0.1f);
		Restart("device-B");
		verdicts.Clear();
		StartMainSceneWith(Listen);
		Assert.False(Assert.Single(verdicts).MULTIPLE_LOGIN_DETECTION_OK);
		Assert.Contains("You are already logged in.", PlayerLoop.Logged);
		Assert.False(Loaded);

		// Back on device A, a SoftBan flag in user data is reported and bans the player.
		Restart();
		StartMainScene();
		Object.FindObjectOfType<SoftBanDetection>().SetSoftBan(true);
		Run(0.1f);
		Restart();
		verdicts.Clear();
		StartMainSceneWith(Listen);
		Assert.True(Assert.Single(verdicts).SOFT_BANNED);
		Assert.True(GUIManagerCM.instance.Login_Banned_GO.activeSelf);
		Assert.False(Loaded);
	}

	[Fact]
	public void EnergyRefillsOneATickUpToMaxAndGoesOnAfterARestart()
	{
		StartMainSceneWith(() => Lantelin.Energy.Food.replenishDuration = new TimerSpan { seconds = 2 });
		Energy food = Lantelin.Energy.Food;
		Assert.Equal(5, food.CurrentAmount);
		Assert.Equal(-1, food.SecondsToReplenish);

		food.CurrentAmount = 3;
		Thread.Sleep(2400);
		Run(0.1f);
		Assert.Equal(4, food.CurrentAmount);

		// The amount and the running countdown are kept on the device.
		Restart();
		PlayerLoop.LoadScene(Scenes.Main);
		Run(0.1f);
		food = Lantelin.Energy.Food;
		Assert.Equal(4, food.CurrentAmount);
		Assert.InRange(food.SecondsToReplenish, 0, 2);
		Thread.Sleep(2400);
		Run(0.1f);
		Assert.Equal(5, food.CurrentAmount);
		Assert.Equal(-1, food.SecondsToReplenish);
	}

	/// <summary>The scene's AchievementManager lists none: one for the first wooden chest opened, paying 10 gems, added as the scene would.</summary>
	static void AddAchievement()
	{
		var manager = Object.FindObjectOfType<AchievementManager>();
		var achievement = new GameObject("FirstWoodenChest").AddComponent<Achievement_Int>();
		achievement.transform.SetParent(manager.transform, false);
		achievement.sourceStat = Lantelin.Stats.WoodenChests_Opened;
		achievement.tiers = new[] { new Tier_Int { limit = 1, rewardCurrency = Lantelin.Currency.Gems, rewardAmount = 10 } };
		manager.Achievements = new AbstractAchievement[] { achievement };
	}

	[Fact]
	public void AchievementTierIsClaimedOnceAndPaysItsReward()
	{
		StartMainSceneWith(AddAchievement);
		AbstractAchievement achievement = Object.FindObjectOfType<AchievementManager>().Achievements[0];
		int claims = 0;
		achievement.TierClaimed += () => claims++;

		achievement.Claim();
		Run(0.1f);
		Assert.Equal(0, claims);

		Lantelin.Stats.WoodenChests_Opened.Add(1);
		achievement.Claim();
		achievement.Claim();
		Run(0.1f);
		Assert.Equal(1, claims);
		Assert.True(achievement.CurrentTierClaimed);
		Assert.Equal(110, ServerBalance("GE"));
		Assert.Equal("0;True", UserData("Achievement_FirstWoodenChest_compressed"));

		// After a restart the claimed tier comes back from user data and pays nothing more.
		Restart();
		StartMainSceneWith(AddAchievement);
		achievement = Object.FindObjectOfType<AchievementManager>().Achievements[0];
		Assert.True(achievement.CurrentTierClaimed);
		achievement.Claim();
		Run(0.1f);
		Assert.Equal(110, ServerBalance("GE"));
	}
}
