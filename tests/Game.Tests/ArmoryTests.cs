using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrivaVia;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using EQ = PrefabManager.EQUIP_ID;
using HERO = PrefabManager.HERO_TYPE;
using Object = UnityEngine.Object;

public class ArmoryTests : GameTest
{
	static PlayerManagerCM Player { get { return PlayerManagerCM.instance; } }
	static Currency Gold { get { return Lantelin.Currency.Gold; } }
	static Currency Gems { get { return Lantelin.Currency.Gems; } }
	static Currency Coal { get { return Lantelin.Currency.Coal; } }

	/// <summary>
	/// Returns what Program.Command reports. Tests assert false where a button must not take the
	/// click.
	/// </summary>
	static bool Tap(string name) { bool done = Program.Command(new[] { "click", name }); Run(0.3f); return done; }
	/// <summary>
	/// The button's name is the assert message, so a failed step names the button that was missed.
	/// </summary>
	static void Taps(params string[] names) { foreach (string name in names) Assert.True(Tap(name), name); }
	/// <summary>
	/// onClick.Invoke does not check interactable, so the assert stands in for that check.
	/// </summary>
	static void Tap(Button button) { Assert.True(button.interactable); button.onClick.Invoke(); Run(0.3f); }
	static void Type(string name, string text) { Assert.True(Program.Command(new[] { "type", name, text }), name); }
	/// <summary>
	/// The whole logged line must equal "Message: " plus the text, not just contain it.
	/// </summary>
	static bool Said(string message) { return PlayerLoop.Logged.Contains("Message: " + message); }
	static string Saved(string key) { return PlayFab.Internal.Title.Me.Data[key].Value; }
	/// <summary>The armory's item buttons, every slot's list.</summary>
	static Equip_Piece[] Owned() { return EquipManager.instance.EquipChoice_GO.GetComponentsInChildren<Equip_Piece>(true).Where(p => p.name.StartsWith("EquipButton")).ToArray(); }
	static Google2u.EquipmentRow Row(EQ id) { return Google2u.Equipment.Instance.GetRow(id.ToString()); }

	/// <summary>Logs in (again: the next device id is a new account) and skips a new player's first tutorial.</summary>
	void Menu(bool newDevice = false)
	{
		// Without the saved device id, the next login creates a fresh account.
		if (newDevice) File.Delete(Path.Combine(DataFolder, "device-id"));
		// Clears the log so Said only sees this session's messages.
		PlayerLoop.Logged.Clear();
		StartMainScene();
		Run(0.5f);
		// A progress of 0 marks a new player, who is shown the first tutorial.
		if (Player.TutorialProgress == 0) Taps("SkipTutorial_Button");
	}

	/// <summary>The armory, its tutorial skipped.</summary>
	static void Armory() { Taps("Equipment", "SkipTutorial_Button"); }
	/// <summary>
	/// The name is typed into the field only after the edit prompt is confirmed.
	/// </summary>
	static void Rename(string name) { Taps("EditProfile", "EditName", "PromptOk"); Type("PlayerName_Input", name); Taps("EditNameDone", "ProfileWindow_Back"); }

	[Fact]
	public void EquippingAnItemChangesTheStatTotalsByItsRowAndLeavingSavesIt()
	{
		Menu();
		// A rare sword at level 2 in the warrior's list, not equipped, as the armory loads it.
		Player.PlayerEquip_CurrentHero.Items_string += (int)EQ.WARRIOR_SWORD_3 + ":0:2:20:;";
		Player.SetupHero();
		Armory();
		EquipPlayerStats stats = EquipManager.instance.EquipmentStats;
		int power = stats.TotalSpellPower, health = stats.TotalHealth;
		Taps("Weapon_Equiped_Piece", "EquipButton(Clone)#2", "EquipItem");
		Google2u.EquipmentRow sword = Row(EQ.WARRIOR_SWORD_3), starter = Row(EQ.WARRIOR_SWORD_0);
		// Expected totals are the old totals plus the sword's base stat plus two upgrade steps
		// (level 2), minus the starter sword's base. The starter is at level 0, so none of its
		// upgrade stat is removed.
		Assert.Equal((power + sword._SpellPower + 2 * sword._SpellPower_Upgrade - starter._SpellPower, health + sword._Health + 2 * sword._Health_Upgrade - starter._Health),
			(stats.TotalSpellPower, stats.TotalHealth));
		Assert.Equal((stats.TotalSpellPower.ToString(), EQ.WARRIOR_SWORD_3), (stats.SpellPower_Text.text, EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID));
		// Once the sword is equipped, the equip button no longer takes a click.
		Assert.False(Tap("EquipItem"));
		// The equipment is saved only when the armory is left, so the saved-data checks come after
		// these taps.
		Taps("EquipChoice_Back", "Armory_Back");
		// In a saved entry, the second field is 1 for the equipped item and 0 for the other, and
		// the third field is the level.
		Assert.Contains((int)EQ.WARRIOR_SWORD_3 + ":1:2:", Saved("PlayerEquip_Warrior"));
		Assert.Contains((int)EQ.WARRIOR_SWORD_0 + ":0:0:", Saved("PlayerEquip_Warrior"));
	}

	[Fact]
	public void AnUpgradeCostsItsPriceAndStopsAtTheMaxLevelOrWhenShort()
	{
		Menu();
		Armory();
		Google2u.EquipmentRow sword = Row(EQ.WARRIOR_SWORD_0);
		int gold = Gold.Amount;
		Taps("Weapon_Equiped_Piece");
		// Every level costs the same flat price, so after upgrade L the gold is the start minus L
		// times the price. With a price of 100, the third upgrade leaves 300 less.
		for (int level = 1; level <= sword._Max_Upgrade_Level; level++)
		{
			Taps("LevelUp", "Upgrade");
			Assert.Equal(gold - level * sword._Upgrade_GoldPrice, Gold.Amount);
			Assert.Contains((int)EQ.WARRIOR_SWORD_0 + ":1:" + level + ":", Saved("PlayerEquip_Warrior"));
		}
		// At the max level, LevelUp can no longer be tapped.
		Assert.False(Tap("LevelUp"));
		// Leaves exactly one gold less than the armor's upgrade price. With 500 gold and a price
		// of 100, 401 is taken and 99 left.
		Gold.SubtractCurrency(Gold.Amount - Row(EQ.WARRIOR_ARMOR_0)._Upgrade_GoldPrice + 1);
		Taps("EquipChoice_Back", "Body_Equiped_Piece", "LevelUp", "Upgrade");
		Assert.True(Said("Not enough resources!"));
		// The refused upgrade leaves the armor at level 0 and the gold untouched.
		Assert.Equal((0, Row(EQ.WARRIOR_ARMOR_0)._Upgrade_GoldPrice - 1), ((int)EquipManager.instance.Body_Equiped_Piece.EquipConfig.EquipLevel, Gold.Amount));
	}

	[Fact]
	public void ForgingNeedsTheRecipeAndTheResourcesAndAddsTheItem()
	{
		Menu();
		Taps("Forge");
		ForgeSetItem Entry() { return Object.FindObjectsOfType<ForgeSetItem>().Single(f => f.EquipID == EQ.WARRIOR_HELMET_1); }
		// Without the recipe, the helmet's forge button is not interactable.
		Assert.Equal((30, false), (Object.FindObjectsOfType<ForgeSetItem>().Length, Entry().Item_Button.interactable));
		Player.AddRecipetoPlayer(EQ.WARRIOR_HELMET_1, true);
		// The forge is reopened so its entries read the newly added recipe.
		Taps("Forge_Back", "Forge");
		Tap(Entry().Item_Button);
		Google2u.EquipmentRow helmet = Row(EQ.WARRIOR_HELMET_1);
		Assert.True(Gold.Amount < helmet._Forge_GoldPrice);
		Taps("ForgeButton");
		Assert.True(Said("Not enough resources!"));
		Assert.Null(Player.PlayerEquip_CurrentHero.GetPropsForItem((int)EQ.WARRIOR_HELMET_1, 0));
		// Tops gold and coal up to exactly the forge prices, so both are 0 after forging.
		Gold.AddCurrency(helmet._Forge_GoldPrice - Gold.Amount);
		Coal.AddCurrency(helmet._Forge_CoalPrice - Coal.Amount);
		// Lets the UI see the new amounts before the forge button is pressed.
		Run(0.3f);
		Taps("ForgeButton");
		Assert.True(Said(helmet._Name + " added to your inventory!"));
		Assert.Equal((0, 0), (Gold.Amount, Coal.Amount));
		// A forged item is saved unequipped at level 0.
		Assert.Contains((int)EQ.WARRIOR_HELMET_1 + ":0:0:20:", Saved("PlayerEquip_Warrior"));
		Assert.Contains(Owned(), p => p.EquipConfig.Equip_ID == EQ.WARRIOR_HELMET_1);
		Assert.Equal(ForgeSetItem.FORGE_SET_ITEM_STATE.RECIPE_CRAFTED, Entry().State);
	}

	[Fact]
	public void AChestIsBoughtForGemsAndRefusedWhenShort()
	{
		Menu();
		int gems = Gems.Amount;
		Taps("Shop", "ShopItem_CHEST_SILVER", "Purchase");
		int price = GUIManagerCM.instance.ShopInfoPanel.ShopItemDisplayed.Price;
		// The price is read from the item the shop panel shows, not from a fixed value.
		Assert.Equal(gems - price, Gems.Amount);
		Assert.Contains(PlayerLoop.Logged, l => l.StartsWith("Reward: "));
		// After a purchase, Purchase cannot be tapped until an item is chosen again.
		Assert.False(Tap("Purchase"));
		Taps("ShopItem_CHEST_SILVER", "Purchase");
		// The second purchase is refused, so this account starts with less than two chests' worth
		// of gems, and nothing is taken.
		Assert.True(Said("Not enough Gems!"));
		Assert.Equal(gems - price, Gems.Amount);
	}

	[Fact]
	public void AGemPackIsRefusedUnpaidAndItsGemsAreAddedOnceWhenPaid()
	{
		Menu();
		int gems = Gems.Amount;
		Taps("Shop", "ShopItem_GEMS_360", "Purchase");
		Assert.Contains("Store: purchase of com.brivavia.cm.360gems not paid", PlayerLoop.Logged);
		Assert.Equal(gems, Gems.Amount);
		StandInStore.PayNextPurchase = true;
		Taps("ShopItem_GEMS_360", "Purchase");
		Run(1f);
		// An inventory count of 0 shows the bought pack was used up, so reloading the inventory
		// cannot grant it again.
		Assert.Equal((gems + 360, 0), (Gems.Amount, PlayFab.Internal.Title.Me.Inventory.Count));
		InventoryManager.instance.LoadInventory();
		Run(1f);
		Assert.Equal(gems + 360, Gems.Amount);
	}

	[Fact]
	public void AServerOfferCountsDownAndAPaidOneGrantsItsRecipesOnceAndExpires()
	{
		Menu();
		// The studio's server grants a rare offer for an hour to a warrior who knows three spells.
		string spells = string.Join("", new[] { PrefabManager.SPELL_TYPE.PUNCH, PrefabManager.SPELL_TYPE.AXESLAM, PrefabManager.SPELL_TYPE.TAUNT }.Select(s => (int)s + ":1:;"));
		PlayfabManagerCM.instance.SaveDataToPlayfabBundle(new Dictionary<string, string> { { "SpellBook_Warrior", spells },
			{ "Skorepina_LimitedOffers", "Offer_Rare:" + DateTime.UtcNow.AddHours(1).ToBinary() + ";" } });
		// Logs in again so the game loads the data just saved to the server.
		Menu();
		SpecialOfferDeal deal = SpecialOffersManager.instance.Offer;
		Assert.True(deal.gameObject.activeInHierarchy);
		int left = deal.TimeLeft;
		Run(2.1f);
		// TimeLeft is in seconds: after 2.1 seconds it has fallen by 2 or 3, depending on when the
		// count ticked.
		Assert.InRange(deal.TimeLeft, left - 3, left - 2);
		Taps("SpecialOfferDeal(Clone)", "BuyOffer");
		Assert.Contains("Store: purchase of com.brivavia.cm.rareoffer not paid", PlayerLoop.Logged);
		Assert.Empty(Player.Recipes_Current.GetItems_List());
		StandInStore.PayNextPurchase = true;
		int gold = Gold.Amount;
		Taps("BuyOffer");
		Run(1f);
		EQ[] items = { deal.Equip_1.Equip_ID, deal.Equip_2.Equip_ID, deal.Equip_3.Equip_ID };
		// The recipes, sorted as strings in descending order, must match Equip_1 to Equip_3 in
		// order, so the offer's items come in that order.
		Assert.Equal(items.Select(i => ((int)i).ToString()), Player.Recipes_Current.GetItems_List().OrderByDescending(r => r));
		Assert.All(items, i => Assert.Equal(PrefabManager.RARITY.RARE, new Equip_Config(i).Rarity));
		// A paid offer hides its deal and leaves no urgent offer behind.
		Assert.Equal((gold + deal.GoldAmount, false, null), (Gold.Amount, deal.gameObject.activeSelf, Skorepina.LimitedOffers.GetMostUrgentOffer()));
		InventoryManager.instance.LoadInventory();
		Run(1f);
		Assert.Equal(3, Player.Recipes_Current.GetItems_List().Count);
	}

	[Fact]
	public void ABazaarOfferSellsOnceAndTheOffersRerollOnceThroughAnAd()
	{
		Menu();
		BazaarOfferData offer = PrefabManager.instance.BazarOffersData[0];
		// Puts offer 0 in the first bazaar slot, so its price and reward can be read from
		// BazarOffersData[0].
		Player.Bazaar_Offers.GetItems_List()[0][0] = 0;
		int gold = Gold.Amount, coal = Coal.Amount;
		Taps("Bazaar", "BazaarBuy_0");
		Assert.Equal((gold - offer.Price_Amount, coal + offer.Reward_Amount), (Gold.Amount, Coal.Amount));
		// The saved slot is "offer:bought:", with 1 once bought.
		Assert.StartsWith("0:1:", Saved("Bazaar_Offers"));
		Taps("Bazaar_Back", "Bazaar");
		Assert.False(Tap("BazaarBuy_0"));
		Assert.Equal((gold - offer.Price_Amount, coal + offer.Reward_Amount), (Gold.Amount, Coal.Amount));
		// The refresh is confirmed through a prompt. Afterwards the saved flag is 1 and no slot is
		// marked bought.
		Taps("RefreshOffers", "PromptOk");
		Assert.Equal("1", Saved("BazaarOffersAlreadyRefreshed"));
		Assert.DoesNotContain(":1:", Saved("Bazaar_Offers"));
		Assert.False(Tap("RefreshOffers"));
	}

	[Fact]
	public void AHeroIsUnlockedForGoldAndSwitchingShowsItsEquipmentAndSpellbookButNotWhileLookingForADungeon()
	{
		Menu();
		// While a dungeon is being looked for, the profile refuses to change the character.
		MultiplayerManager.instance.IsLookingForDungeon = true;
		Taps("Profile");
		Assert.True(Said("Dungeon Finder in progress. If you want to change character, leave party first."));
		Assert.False(GUIManagerCM.instance.CharacterChangeWindow.gameObject.activeSelf);
		MultiplayerManager.instance.IsLookingForDungeon = false;
		Gold.AddCurrency(CharacterChangeScreen.MAGE_UNLOCK_PRICE);
		// Lets the UI read the added gold before the unlock is tapped.
		Run(0.3f);
		int gold = Gold.Amount;
		Taps("Profile", "UnlockMage", "PromptOk");
		// Hero_Unlocks keeps one flag per hero; after the unlock the first two flags are set.
		Assert.Equal((gold - CharacterChangeScreen.MAGE_UNLOCK_PRICE, "1;1;0;"), (Gold.Amount, Saved("Hero_Unlocks")));
		Taps("ChooseMage");
		Armory();
		// After switching, the armory lists only the mage's items.
		Assert.All(Owned(), p => Assert.Equal(HERO.MAGE, p.EquipConfig.Hero_type));
		Assert.Equal((EQ.MAGE_STAFF_0, "Mage"), (EquipManager.instance.Weapon_Equiped_Piece.EquipConfig.Equip_ID, GUIManagerCM.instance.PlayerClass_MM_Text.text));
		Assert.Equal(new[] { PrefabManager.SPELL_TYPE.PUNCH_MAGE }, SpellManager.instance.SpellBookSpells.Select(s => s.SpellType));
	}

	[Fact]
	public void ARenameCostsFiveGemsATakenNameIsRefusedWithTheGemsKeptAndAnotherPlayerIsInspected()
	{
		Menu();
		int gems = Gems.Amount;
		Rename("Taken");
		Assert.Equal(("Taken", gems - 5), (Player.PlayerTitleName, Gems.Amount));
		string first = Player.PlayfabID;
		// A new device gives a second account, which tries the first account's name.
		Menu(newDevice: true);
		Assert.NotEqual(first, Player.PlayfabID);
		gems = Gems.Amount;
		Rename("Taken");
		Assert.True(Said("This name is already taken. Choose different one, please."));
		// The refused rename keeps the default name and charges no gems.
		Assert.Equal(("Enter Name", gems), (Player.PlayerTitleName, Gems.Amount));
		// The inspect window is opened for the first account by its id, through a call command.
		Assert.True(Program.Command(new[] { "call", "GUIManagerCM", "SpawnInspectWindowTest", first }));
		Run(0.3f);
		PlayerInspect inspect = Object.FindObjectOfType<PlayerInspect>();
		Assert.Equal(("Taken", EQ.WARRIOR_SWORD_0), (inspect.PlayerName_Text.text, inspect.Equip_Weapon.EquipConfig.Equip_ID));
	}

	[Fact]
	public void ACodeGivesItsRewardOnce()
	{
		Menu();
		int coal = Coal.Amount;
		// The same code is entered twice, but only the first entry pays its 200 coal.
		for (int i = 0; i < 2; i++) { Taps("RedeemCode"); Type("CodeInput", "WELCOMECOAL"); Taps("Redeem", "RedeemPanel_Back"); }
		Assert.Equal(coal + 200, Coal.Amount);
		Assert.Contains("Message: Code already used.", PlayerLoop.Logged);
	}
}
