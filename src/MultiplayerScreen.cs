/*
 * Runs the multiplayer menu screen: opening it, marking which difficulties the player's power
 * fits, showing party indicators and setting the hours each boss dungeon banner is open.
 * ShowMultiplayerScreen asks MultiplayerManager to check for opened games and hides the main menu
 * while showing this screen. It then colors each difficulty's power label by comparing
 * EquipManager's TotalPower with that difficulty's range, may open the name editor, and calls
 * SetupBossDungeons. SetupBossDungeons sets up the regular banners and, when boss dungeons are
 * enabled, builds each boss banner's hour window from a day-of-month table before calling its
 * Setup. SetNumberOfPlayersAndParties is called on its own with player counts and only toggles
 * indicator objects.
 */
using UnityEngine;
using BrivaVia;
using UnityEngine.UI;

public class MultiplayerScreen : MonoBehaviour {

	/// <summary>
	/// Inclusive power bounds for each difficulty, read only in ShowMultiplayerScreen; if a Min is
	/// above its Max, that label always turns red.
	/// </summary>
	public int MinPower_Normal;
	public int MaxPower_Normal;
	public int MinPower_Medium;
	public int MaxPower_Medium;
	public int MinPower_Hard;
	public int MaxPower_Hard;

	/// <summary>
	/// Labels recolored white or red each time the screen is shown; their text is not changed here.
	/// </summary>
	public Text PowerNeeded_Normal_Text;
	public Text PowerNeeded_Medium_Text;
	public Text PowerNeeded_Hard_Text;

	/// <summary>
	/// Indicator objects switched on or off by SetNumberOfPlayersAndParties, one per regular and
	/// boss difficulty.
	/// </summary>
	public GameObject NumberOfParties_Normal_GO;
	public GameObject NumberOfParties_Medium_GO;
	public GameObject NumberOfParties_Hard_GO;
	public GameObject NumberOfParties_Normal_Boss_GO;
	public GameObject NumberOfParties_Medium_Boss_GO;
	public GameObject NumberOfParties_Hard_Boss_GO;

	/// <summary>
	/// The three boss banners get Opened_From and Opened_To written in SetupBossDungeons before
	/// their Setup is called; the regular banners only get Setup.
	/// </summary>
	public JoinDungeonBanner Dungeon_Normal_Banner;
	public JoinDungeonBanner Dungeon_Medium_Banner;
	public JoinDungeonBanner Dungeon_Hard_Banner;
	public JoinDungeonBanner Boss_1_Normal_Banner;
	public JoinDungeonBanner Boss_1_Medium_Banner;
	public JoinDungeonBanner Boss_1_Hard_Banner;

	public PlayerStatusesPanel PlayerStatusPanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Maps six player counts, in parameter order, onto the six indicator objects; it holds no
	/// state and does not touch the banners or labels.
	/// </summary>
	public void SetNumberOfPlayersAndParties( int numberOfPlayers_Normal,
	                                         int numberOfPlayers_Medium,
	                                          int numberOfPlayers_Hard,
	                                         int numberOfPlayers_Normal_Boss1 ,
	                                         int numberOfPlayers_Medium_Boss1 ,
	                                         int numberOfPlayers_Hard_Boss1 )
    {
		// An indicator is active only for a count above zero, so a count of zero or a negative
		// count hides it.
		NumberOfParties_Normal_GO.SetActive(numberOfPlayers_Normal>0);
		NumberOfParties_Medium_GO.SetActive(numberOfPlayers_Medium>0);
		NumberOfParties_Hard_GO.SetActive(numberOfPlayers_Hard>0);
		NumberOfParties_Normal_Boss_GO.SetActive(numberOfPlayers_Normal_Boss1>0);
		NumberOfParties_Medium_Boss_GO.SetActive(numberOfPlayers_Medium_Boss1>0);
		NumberOfParties_Hard_Boss_GO.SetActive(numberOfPlayers_Hard_Boss1>0);
	}

	/// <summary>
	/// Entry point for opening the screen; the steps run in order and finish with the boss banner
	/// setup.
	/// </summary>
	public void ShowMultiplayerScreen( )
	{
		// Open games are checked before the screen is activated and the banners are set up.
		MultiplayerManager.instance.CheckForOpenedGames();

		this.gameObject.SetActive(true);
		// The main menu is hidden in the same call, so only one of the two screens stays visible.
		GUIManagerCM.instance.MainMenu_Screen.SetActive(false);

		// Both bounds are inclusive: with MinPower_Normal 100 and MaxPower_Normal 200, a
		// TotalPower of 200 gives white and 201 gives red.
		if(EquipManager.instance.EquipmentStats.TotalPower>=MinPower_Normal && EquipManager.instance.EquipmentStats.TotalPower<=MaxPower_Normal)
		{
			PowerNeeded_Normal_Text.color=Color.white;
		}
		else
		{
			PowerNeeded_Normal_Text.color=Color.red;
		}

		if(EquipManager.instance.EquipmentStats.TotalPower>=MinPower_Medium && EquipManager.instance.EquipmentStats.TotalPower<=MaxPower_Medium)
		{
			PowerNeeded_Medium_Text.color=Color.white;
		}
		else
		{
			PowerNeeded_Medium_Text.color=Color.red;
		}

		if(EquipManager.instance.EquipmentStats.TotalPower>=MinPower_Hard && EquipManager.instance.EquipmentStats.TotalPower<=MaxPower_Hard)
		{
			PowerNeeded_Hard_Text.color=Color.white;
		}
		else
		{
			PowerNeeded_Hard_Text.color=Color.red;
		}

		// Only an exact, case-sensitive match with the placeholder title starts the name edit; any
		// other name skips it.
		if(PlayerManagerCM.instance.PlayerTitleName.Equals("Enter Name"))
		{
			GUIManagerCM.instance.ProfileWindow.StartNameEditFromMultiplayerScreen();
		}


		// Runs on every opening, so the boss windows are rebuilt from the current server time each
		// time the screen is shown.
		SetupBossDungeons();
	}

	/// <summary>
	/// Sets up all banners; the boss windows are worked out here as whole hours from 0 to 24 and
	/// written to the banners before their Setup.
	/// </summary>
	public void SetupBossDungeons()
	{
		// The regular dungeon banners are set up whether or not boss dungeons are enabled.
		Dungeon_Normal_Banner.Setup();
		Dungeon_Medium_Banner.Setup();
		Dungeon_Hard_Banner.Setup();

		// Only the value 1 enables the boss part; with any other value the boss banners keep their
		// earlier hours and get no Setup call here.
		if(PlayerManagerCM.instance.Dungeon_Boss_Enabled==1)
		{
			// Uses the soft server time from Lantelin.ServerTime rather than the device clock, so
			// every client picks the same table row.
			System.DateTime softServerTime = Lantelin.ServerTime.GetSoftServerTime();
			int Day=softServerTime.DayOfYear;
			// DateTime.Day is the day of the month, 1 to 31, and this value keys the switch below.
			int DayOnWeek= softServerTime.Day;
			Boss_1_Normal_Banner.Opened_From=0;
			Boss_1_Normal_Banner.Opened_To=0;
			Boss_1_Medium_Banner.Opened_From=0;
			Boss_1_Medium_Banner.Opened_To=0;
			Boss_1_Hard_Banner.Opened_From=0;
			Boss_1_Hard_Banner.Opened_To=0;
			
			// Each case gives a start and end hour for Normal, Medium and Hard; an end of 24 means
			// the window runs up to midnight. For example, on day 1 Normal is open 8 to 12, Medium
			// 14 to 18 and Hard 13 to 17.
			switch (DayOnWeek)
			{
			    case 1:
				Boss_1_Normal_Banner.Opened_From=8;Boss_1_Normal_Banner.Opened_To=12;
				Boss_1_Medium_Banner.Opened_From=14;Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Hard_Banner.Opened_From=13;Boss_1_Hard_Banner.Opened_To=17;
				break;
			case 2:
				Boss_1_Medium_Banner.Opened_From=0;Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Hard_Banner.Opened_From=10;Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Normal_Banner.Opened_From=18;Boss_1_Normal_Banner.Opened_To=22;
				break;
			case 3:
				Boss_1_Hard_Banner.Opened_From=3;Boss_1_Hard_Banner.Opened_To=7;
				Boss_1_Normal_Banner.Opened_From=20;Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Medium_Banner.Opened_From=16;Boss_1_Medium_Banner.Opened_To=20;
				break;
			case 4:
				Boss_1_Normal_Banner.Opened_From=0;Boss_1_Normal_Banner.Opened_To=4;
				Boss_1_Hard_Banner.Opened_From=10;Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Medium_Banner.Opened_From=16;Boss_1_Medium_Banner.Opened_To=20;
				break;
			case 5:
				Boss_1_Medium_Banner.Opened_From=12;Boss_1_Medium_Banner.Opened_To=16;
				Boss_1_Normal_Banner.Opened_From=20;Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Hard_Banner.Opened_From=16;Boss_1_Hard_Banner.Opened_To=20;
				break;
			case 6:
				Boss_1_Hard_Banner.Opened_From=6;Boss_1_Hard_Banner.Opened_To=10;
				Boss_1_Medium_Banner.Opened_From=14;Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Normal_Banner.Opened_From=19;Boss_1_Normal_Banner.Opened_To=23;
				break;
			case 7:
				Boss_1_Normal_Banner.Opened_From=4;Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Medium_Banner.Opened_From=14;Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Hard_Banner.Opened_From=20;Boss_1_Hard_Banner.Opened_To=24;
				break;
			case 8:
				Boss_1_Medium_Banner.Opened_From=0;Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Hard_Banner.Opened_From=10;Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Normal_Banner.Opened_From=18;Boss_1_Normal_Banner.Opened_To=22;
				break;
			case 9:
				Boss_1_Hard_Banner.Opened_From=6;Boss_1_Hard_Banner.Opened_To=10;
				Boss_1_Normal_Banner.Opened_From=20;Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Medium_Banner.Opened_From=12;Boss_1_Medium_Banner.Opened_To=16;
				break;
			case 10:
				Boss_1_Normal_Banner.Opened_From=4;Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Hard_Banner.Opened_From=10;Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Medium_Banner.Opened_From=16;Boss_1_Medium_Banner.Opened_To=20;
				break;
			case 11:
				Boss_1_Medium_Banner.Opened_From=0;Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Normal_Banner.Opened_From=20;Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Hard_Banner.Opened_From=16;Boss_1_Hard_Banner.Opened_To=20;
				break;
			case 12:
				Boss_1_Hard_Banner.Opened_From=6;Boss_1_Hard_Banner.Opened_To=10;
				Boss_1_Medium_Banner.Opened_From=14;Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Normal_Banner.Opened_From=20;Boss_1_Normal_Banner.Opened_To=24;
				break;
			case 13:
				Boss_1_Normal_Banner.Opened_From=4;Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Medium_Banner.Opened_From=14;Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Hard_Banner.Opened_From=20;Boss_1_Hard_Banner.Opened_To=24;
				break;
			case 14:
				Boss_1_Medium_Banner.Opened_From=0;Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Hard_Banner.Opened_From=10;Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Normal_Banner.Opened_From=16;Boss_1_Normal_Banner.Opened_To=20;
				break;
			case 15:
				Boss_1_Hard_Banner.Opened_From=6;Boss_1_Hard_Banner.Opened_To=10;
				Boss_1_Normal_Banner.Opened_From=20;Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Medium_Banner.Opened_From=11;Boss_1_Medium_Banner.Opened_To=15;
				break;
			case 16:
				Boss_1_Normal_Banner.Opened_From=4;Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Hard_Banner.Opened_From=10;Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Medium_Banner.Opened_From=19;Boss_1_Medium_Banner.Opened_To=23;
				break;
			case 17:
				Boss_1_Medium_Banner.Opened_From=0;Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Normal_Banner.Opened_From=20;Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Hard_Banner.Opened_From=18;Boss_1_Hard_Banner.Opened_To=22;
				break;
			case 18:
				Boss_1_Hard_Banner.Opened_From=6;Boss_1_Hard_Banner.Opened_To=10;
				Boss_1_Medium_Banner.Opened_From=14;Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Normal_Banner.Opened_From=14;Boss_1_Normal_Banner.Opened_To=18;
				break;
			case 19:
				Boss_1_Normal_Banner.Opened_From=4;Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Medium_Banner.Opened_From=14;Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Hard_Banner.Opened_From=20;Boss_1_Hard_Banner.Opened_To=24;
				break;
			case 20:
				Boss_1_Medium_Banner.Opened_From=0;
				Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Hard_Banner.Opened_From=10;
				Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Normal_Banner.Opened_From=16;
				Boss_1_Normal_Banner.Opened_To=20;
				break;
			case 21:
				Boss_1_Hard_Banner.Opened_From=10;
				Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Normal_Banner.Opened_From=20;
				Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Medium_Banner.Opened_From=16;
				Boss_1_Medium_Banner.Opened_To=20;
				break;
			case 22:
				Boss_1_Normal_Banner.Opened_From=4;
				Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Hard_Banner.Opened_From=10;
				Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Medium_Banner.Opened_From=16;
				Boss_1_Medium_Banner.Opened_To=20;
				break;
			case 23:
				Boss_1_Medium_Banner.Opened_From=8;
				Boss_1_Medium_Banner.Opened_To=12;
				Boss_1_Normal_Banner.Opened_From=20;
				Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Hard_Banner.Opened_From=16;
				Boss_1_Hard_Banner.Opened_To=20;
				break;
			case 24:
				Boss_1_Hard_Banner.Opened_From=0;
				Boss_1_Hard_Banner.Opened_To=4;
				Boss_1_Medium_Banner.Opened_From=14;
				Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Normal_Banner.Opened_From=19;
				Boss_1_Normal_Banner.Opened_To=23;
				break;
			case 25:
				Boss_1_Normal_Banner.Opened_From=7;
				Boss_1_Normal_Banner.Opened_To=13;
				Boss_1_Medium_Banner.Opened_From=14;
				Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Hard_Banner.Opened_From=20;
				Boss_1_Hard_Banner.Opened_To=24;
				break;
			case 26:
				Boss_1_Medium_Banner.Opened_From=0;
				Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Hard_Banner.Opened_From=10;
				Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Normal_Banner.Opened_From=16;
				Boss_1_Normal_Banner.Opened_To=20;
				break;
			case 27:
				Boss_1_Hard_Banner.Opened_From=6;
				Boss_1_Hard_Banner.Opened_To=10;
				Boss_1_Normal_Banner.Opened_From=20;
				Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Medium_Banner.Opened_From=13;
				Boss_1_Medium_Banner.Opened_To=17;
				break;
			case 28:
				Boss_1_Normal_Banner.Opened_From=3;
				Boss_1_Normal_Banner.Opened_To=7;
				Boss_1_Hard_Banner.Opened_From=10;
				Boss_1_Hard_Banner.Opened_To=14;
				Boss_1_Medium_Banner.Opened_From=19;
				Boss_1_Medium_Banner.Opened_To=23;
				break;
			case 29:
				Boss_1_Medium_Banner.Opened_From=0;
				Boss_1_Medium_Banner.Opened_To=4;
				Boss_1_Normal_Banner.Opened_From=20;
				Boss_1_Normal_Banner.Opened_To=24;
				Boss_1_Hard_Banner.Opened_From=18;
				Boss_1_Hard_Banner.Opened_To=22;
				break;
			case 30:
				Boss_1_Hard_Banner.Opened_From=6;
				Boss_1_Hard_Banner.Opened_To=10;
				Boss_1_Normal_Banner.Opened_From=11;
				Boss_1_Normal_Banner.Opened_To=15;
				Boss_1_Medium_Banner.Opened_From=14;
				Boss_1_Medium_Banner.Opened_To=18;
				break;
			case 31:
				Boss_1_Normal_Banner.Opened_From=4;
				Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Medium_Banner.Opened_From=14;
				Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Hard_Banner.Opened_From=20;
				Boss_1_Hard_Banner.Opened_To=24;
				break;
			// Uses the same hours as cases 7, 13, 19 and 31.
			default:
				Boss_1_Normal_Banner.Opened_From=4;
				Boss_1_Normal_Banner.Opened_To=8;
				Boss_1_Medium_Banner.Opened_From=14;
				Boss_1_Medium_Banner.Opened_To=18;
				Boss_1_Hard_Banner.Opened_From=20;
				Boss_1_Hard_Banner.Opened_To=24;
				break;
			}

			//enlarge a bit to not pass midnight
			Boss_1_Normal_Banner.Opened_From -= PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours; 
			// Widens the window by the bonus hours on both sides, then clamps it to 0 to 24. On
			// day 3 with 2 bonus hours, Normal goes from 20–24 to 18–26, and the clamp makes it
			// 18–24.
			Boss_1_Normal_Banner.Opened_To += PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours; 
			// The clamps keep the window within one day, so a start near midnight stops at 0 and a
			// late end stops at 24 instead of wrapping into the next day.
			if(Boss_1_Normal_Banner.Opened_From<0)
			{
				Boss_1_Normal_Banner.Opened_From=0;
			}
			if(Boss_1_Normal_Banner.Opened_To>24)
			{
				Boss_1_Normal_Banner.Opened_To=24;
			}
			
			// Same widening and clamping for the Medium banner; for example, day 2's 0–4 with 2
			// bonus hours becomes -2–6 and then 0–6.
			Boss_1_Medium_Banner.Opened_From -= PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours; 
			Boss_1_Medium_Banner.Opened_To += PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours; 
			if(Boss_1_Medium_Banner.Opened_From<0)
			{
				Boss_1_Medium_Banner.Opened_From=0;
			}
			if(Boss_1_Medium_Banner.Opened_To>24)
			{
				Boss_1_Medium_Banner.Opened_To=24;
			}
			
			// Same widening and clamping for the Hard banner; for example, day 7's 20–24 with 1
			// bonus hour becomes 19–25 and then 19–24.
			Boss_1_Hard_Banner.Opened_From -= PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours; 
			Boss_1_Hard_Banner.Opened_To += PlayerManagerCM.instance.Dungeon_Boss_Bonus_Hours; 
			if(Boss_1_Hard_Banner.Opened_From<0)
			{
				Boss_1_Hard_Banner.Opened_From=0;
			}
			if(Boss_1_Hard_Banner.Opened_To>24)
			{
				Boss_1_Hard_Banner.Opened_To=24;
			}

			// Setup is called only after all three windows are widened and clamped, so anything
			// Setup reads from Opened_From and Opened_To holds the final hours.
			Boss_1_Normal_Banner.Setup();
			Boss_1_Medium_Banner.Setup();
			Boss_1_Hard_Banner.Setup();
		}
	}
}
