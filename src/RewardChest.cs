/*
 * Drives one reward chest slot in the UI: its type picks the unlock duration and gem price, and
 * its opening time decides whether it sits idle, counts down or can be claimed. Setting ChestType
 * scales the per-type durations once and shows the matching chest art. Setting OpeningTime (a
 * DateTime in binary form, or -1 for none) sets ChestState, whose setter switches the visible
 * widgets and starts a one-second countdown coroutine. Starting an unlock or speeding it up writes
 * the new opening time into the player's stored chest props and asks the rewards window to save
 * them. Tapping the chest either opens the info window or hands the chest to the central claim
 * method.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using static BrivaVia.Lantelin;
using CodeStage.AntiCheat.ObscuredTypes;

public class RewardChest : MonoBehaviour 
{
	#region CONFIGURATIONS

	/// <summary>
	/// Per-type quick-open prices; SetupChest overwrites these from the scaled unlock minutes, so
	/// values set here are replaced on first setup.
	/// </summary>
	public ObscuredInt CHEST_WOODEN_PRICE_TO_QUICK_OPEN;
	public ObscuredInt CHEST_IRON_PRICE_TO_QUICK_OPEN;
	public ObscuredInt CHEST_SILVER_PRICE_TO_QUICK_OPEN;
	public ObscuredInt CHEST_GOLD_PRICE_TO_QUICK_OPEN;
	public ObscuredInt CHEST_MYTHRIL_PRICE_TO_QUICK_OPEN;
	/// <summary>
	/// Copied from the per-type fields whenever ChestType is set; ActualPriceToOpen, the time text
	/// and ServerTimeObtained read these two, not the per-type fields.
	/// </summary>
	public ObscuredInt ChestDefaultQuickOpenPrice;
	public ObscuredInt ChestDefaultMinutesToUnlockTime;
	public ObscuredFloat CHEST_QUICK_OPEN_GEMS_MULTIPLIER = 0.1f; // Cena za rychle otevreni chestu je priamo umerna potrebne dobe k otevreni
	/// <summary>
	/// Base durations in minutes; SetupChest multiplies each by the faster-opening factor once,
	/// e.g. gold 720 with a factor of 0.5 becomes 360 minutes and a quick-open price of (int)(360 *
	/// 0.1) = 36.
	/// </summary>
	public ObscuredInt CHEST_WOODEN_MINUTES_TO_UNLOCK 		= 60;
	public ObscuredInt CHEST_IRON_MINUTES_TO_UNLOCK 	= 180;
	public ObscuredInt CHEST_SILVER_MINUTES_TO_UNLOCK 	= 360; 
	public ObscuredInt CHEST_GOLD_MINUTES_TO_UNLOCK 	= 720;
	public ObscuredInt CHEST_MYTHRIL_MINUTES_TO_UNLOCK = 1440;

	#endregion

	public ObscuredInt ActualPriceToOpen     // Returns the price should be now, according to the remaining time. The more it is opening, the lower it costs
	{
		get 
		{ 
			float mult = 1;
			if(ChestState == CHEST_STATE.UNLOCKING_IN_PROGRESS)
			{
				// Example: 3 hours left of a 720-minute unlock gives 10800 / 43200 = 0.25, so a
				// base price of 72 becomes 18. In any other state mult stays 1 and the full price
				// is returned.
				mult = (float)TimeLeft.TotalSeconds / ((int)ChestDefaultMinutesToUnlockTime * 60); // ActualTimeRemaining / ChestBaseUnlockTime   --poměr zbývajícího času k celkovýmu času
			}

			ObscuredInt priceToQuickOpen = Mathf.RoundToInt((int)ChestDefaultQuickOpenPrice * mult); 

			return priceToQuickOpen;

		} // MAX Hodnota tohohle je ChestDefaultPrice  ChestDefaultMinutesToUnlockTime * CHEST_QUICK_OPEN_GEMS_MULTIPLIER
	}

	/// <summary>
	/// Written each second by RefreshCoroutine as opening time minus soft server time;
	/// ActualPriceToOpen depends on it being current.
	/// </summary>
	public TimeSpan TimeLeft;
	public enum CHEST_STATE {NONE = -1, TAP_TO_UNLOCK = 0, IDLE = 1, UNLOCKING_IN_PROGRESS = 2, READY_TO_BE_CLAIMED = 3}; 
	public ObscuredLong ChestID;
	public Button ChestButton;

	public GameObject TapToUnlock;
	public GameObject TimeToUnlock;
	public GameObject Clock_GO;
	public GameObject OpenForGems_GO;
	public GameObject Open_GO;

	public Text ClockTime_Text;
	public Text OpenForGemsAmount_Text;
	public Text HoursToUnlock_Text;

	public GameObject Chest_Wooden_GO;
	public GameObject Chest_Iron_GO;
	public GameObject Chest_Silver_GO;
	public GameObject Chest_Gold_GO;
	public GameObject Chest_Mythril_GO;


	/// <summary>
	/// Cleared in OnEnable and set in OnDisable; RefreshCoroutine checks it only once, before
	/// entering its loop.
	/// </summary>
	bool done;
	/// <summary>
	/// Guards the one-time scaling in SetupChest, so assigning ChestType again does not shrink the
	/// durations a second time.
	/// </summary>
	bool alreadySetup;
	EncounterReward.REWARD_TYPE chestType;
	public EncounterReward.REWARD_TYPE ChestType
	{
		get { return chestType;}
		set 
		{ 
			chestType = value;
			// Every assignment rebuilds the displayed chest and recopies its duration and price,
			// even if the type did not change.
			SetupChest();
		}
	}

	/// <summary>
	/// Decoded from OpeningTime in its setter; RefreshCoroutine counts down against this value.
	/// </summary>
	DateTime openingTimeDateTime; // Only for runtime use
	ObscuredLong openingTime;     // Added to savestrings et
	public ObscuredLong OpeningTime
	{
		get
		{
			return openingTime;
		}
		set
		{ 
			openingTime = value;
			Debug.Log("openingTime: " + openingTime.ToString());
			// -1 marks a chest with no unlock started; any other value is a finish time in
			// DateTime.ToBinary form, and a finish time at or before the soft server time means
			// the chest is already claimable.
			if((long)openingTime > -1)
			{
				openingTimeDateTime = DateTime.FromBinary(openingTime);
				if(DateTime.Compare(openingTimeDateTime, ServerTime.GetSoftServerTime()) <= 0)
				{
					ChestState = CHEST_STATE.READY_TO_BE_CLAIMED;
				}
				else
				{
					ChestState = CHEST_STATE.UNLOCKING_IN_PROGRESS;
				}
			}
			else
			{
				ChestState = CHEST_STATE.IDLE;
			}
		}
	}

	public void SpeedUpChestOpening(int hours)
	{
		// Take away some time from the enap des chest, comparable to the time the player is going to pay for
		DateTime timeTmp = DateTime.FromBinary(OpeningTime);
		// Going through the property re-decodes the time and re-evaluates the state, so speeding
		// past the finish makes the chest claimable at once. Example: finish at 18:00 with hours =
		// 2 gives 16:00.
		OpeningTime = timeTmp.AddHours(hours * -1).ToBinary();

		Debug.Log("timeTmp je : " + timeTmp.ToString());
		Debug.Log("PlayerManagerCM.instance.TreasureChests_Current : " + PlayerManagerCM.instance.TreasureChests_Current.ToString());
		Debug.Log("PlayerManagerCM.instance.TreasureChests_Current.ItemString : " + PlayerManagerCM.instance.TreasureChests_Current.Items_string);
		Debug.Log("ChestID je : " + ChestID.ToString());

		// Slot 1 of the chest's stored props holds the opening time; updating it here keeps the
		// saved data in step with the new finish before the save call.
		PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem((long)ChestID, 2)[1] = (long)OpeningTime;

		GUIManagerCM.instance.TreasureRewardsWindow.SaveTreasureChestsToPF();
	}

	CHEST_STATE chestState;
	public CHEST_STATE ChestState
	{
		get
		{
			return chestState;
		}
		set
		{
			CHEST_STATE oldState = chestState;
			chestState = value;
			// Only the new value is switched on; NONE matches no case and leaves every widget as
			// it was. oldState is used only for logging.
			switch (ChestState)
			{
				case CHEST_STATE.TAP_TO_UNLOCK:
					TimeToUnlock.SetActive(true);
					TapToUnlock.SetActive(true);
					Clock_GO.SetActive(false);
					Open_GO.SetActive(false);
					OpenForGems_GO.SetActive(false);
					GUIManagerCM.instance.Important_TreasureChests.SetActive(true);
					break;

				case CHEST_STATE.IDLE:
					TimeToUnlock.SetActive(true);
					TapToUnlock.SetActive(false);
					Clock_GO.SetActive(false);
					Open_GO.SetActive(false);
					OpenForGems_GO.SetActive(false);
					break;

				case CHEST_STATE.UNLOCKING_IN_PROGRESS:
					TimeToUnlock.SetActive(false);
					TapToUnlock.SetActive(false);
					Clock_GO.SetActive(true);
					Open_GO.SetActive(false);
					OpenForGems_GO.SetActive(true);
					// Each entry into this state starts another countdown coroutine; its loop ends
					// by itself once the state leaves UNLOCKING_IN_PROGRESS.
					StartClockTimer();
					GUIManagerCM.instance.TreasureRewardsWindow.RefreshChestsToIdleOrTapToUnlock();
					break;

				case CHEST_STATE.READY_TO_BE_CLAIMED:
					Debug.Log("oldstate:" + oldState);
					TimeToUnlock.SetActive(false);
					TapToUnlock.SetActive(false);
					Clock_GO.SetActive(false);
					Open_GO.SetActive(true);
					OpenForGems_GO.SetActive(false);
					GUIManagerCM.instance.TreasureRewardsWindow.RefreshChestsToIdleOrTapToUnlock();
					Debug.Log("READY_TO_BE_CLAIMED");
					GUIManagerCM.instance.Important_TreasureChests.SetActive(true);
					break;
			}
		}
	}

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
	}

	void SetupChest()
	{
		if(!alreadySetup)
		{
			alreadySetup = true;
			// Each duration is scaled before its price is derived, so prices follow the scaled
			// time; both casts truncate toward zero.
			CHEST_WOODEN_MINUTES_TO_UNLOCK = (int)((float)CHEST_WOODEN_MINUTES_TO_UNLOCK * MonsterHunt.GetChestFasterOpeningAlternation());
			CHEST_WOODEN_PRICE_TO_QUICK_OPEN = (int)((float)CHEST_WOODEN_MINUTES_TO_UNLOCK * CHEST_QUICK_OPEN_GEMS_MULTIPLIER);
			CHEST_IRON_MINUTES_TO_UNLOCK = (int)((float)CHEST_IRON_MINUTES_TO_UNLOCK * MonsterHunt.GetChestFasterOpeningAlternation());
			CHEST_IRON_PRICE_TO_QUICK_OPEN = (int)((float)CHEST_IRON_MINUTES_TO_UNLOCK * CHEST_QUICK_OPEN_GEMS_MULTIPLIER);
			CHEST_SILVER_MINUTES_TO_UNLOCK = (int)((float)CHEST_SILVER_MINUTES_TO_UNLOCK * MonsterHunt.GetChestFasterOpeningAlternation());
			CHEST_SILVER_PRICE_TO_QUICK_OPEN = (int)((float)CHEST_SILVER_MINUTES_TO_UNLOCK * CHEST_QUICK_OPEN_GEMS_MULTIPLIER);
			CHEST_GOLD_MINUTES_TO_UNLOCK = (int)((float)CHEST_GOLD_MINUTES_TO_UNLOCK * MonsterHunt.GetChestFasterOpeningAlternation());
			CHEST_GOLD_PRICE_TO_QUICK_OPEN = (int)((float)CHEST_GOLD_MINUTES_TO_UNLOCK * CHEST_QUICK_OPEN_GEMS_MULTIPLIER);
			CHEST_MYTHRIL_MINUTES_TO_UNLOCK = (int)((float)CHEST_MYTHRIL_MINUTES_TO_UNLOCK * MonsterHunt.GetChestFasterOpeningAlternation());
			CHEST_MYTHRIL_PRICE_TO_QUICK_OPEN = (int)((float)CHEST_MYTHRIL_MINUTES_TO_UNLOCK * CHEST_QUICK_OPEN_GEMS_MULTIPLIER);
		}
		// Disable all
		Chest_Wooden_GO.SetActive(false);
		// Hiding all five chest objects first leaves only the current type's object visible; an
		// unknown type leaves all hidden and the default price and duration unchanged.
		Chest_Iron_GO.SetActive(false);
		Chest_Silver_GO.SetActive(false);
		Chest_Gold_GO.SetActive(false);
		Chest_Mythril_GO.SetActive(false);
		switch(ChestType)
		{
			case EncounterReward.REWARD_TYPE.CHEST_WOODEN:				//  @@@@@@@@@@@@@@@@@@@@@@@@@@@@ SPECIAL CHEST - TIME TO UNLOCK AND PRICE TO INSTANTLY OPEN
				
				ChestDefaultQuickOpenPrice = CHEST_WOODEN_PRICE_TO_QUICK_OPEN;
				ChestDefaultMinutesToUnlockTime = CHEST_WOODEN_MINUTES_TO_UNLOCK;

				HoursToUnlock_Text.text = GetFormatedTimeToOpenString();
				OpenForGemsAmount_Text.text = ChestDefaultQuickOpenPrice.ToString();
				Chest_Wooden_GO.SetActive(true);
				break;
			
			case EncounterReward.REWARD_TYPE.CHEST_IRON:
				
				ChestDefaultQuickOpenPrice = CHEST_IRON_PRICE_TO_QUICK_OPEN;
				ChestDefaultMinutesToUnlockTime = CHEST_IRON_MINUTES_TO_UNLOCK;
				
				HoursToUnlock_Text.text = GetFormatedTimeToOpenString();
				OpenForGemsAmount_Text.text = ChestDefaultQuickOpenPrice.ToString();
				Chest_Iron_GO.SetActive(true);
				break;
			
			case EncounterReward.REWARD_TYPE.CHEST_SILVER:
				
				ChestDefaultQuickOpenPrice = CHEST_SILVER_PRICE_TO_QUICK_OPEN;
				ChestDefaultMinutesToUnlockTime = CHEST_SILVER_MINUTES_TO_UNLOCK;
				
				HoursToUnlock_Text.text = GetFormatedTimeToOpenString();
				OpenForGemsAmount_Text.text = ChestDefaultQuickOpenPrice.ToString();
				Chest_Silver_GO.SetActive(true);
				break;
			
			case EncounterReward.REWARD_TYPE.CHEST_GOLD:
				
				ChestDefaultQuickOpenPrice = CHEST_GOLD_PRICE_TO_QUICK_OPEN;
				ChestDefaultMinutesToUnlockTime = CHEST_GOLD_MINUTES_TO_UNLOCK;
				
				HoursToUnlock_Text.text = GetFormatedTimeToOpenString();
				OpenForGemsAmount_Text.text = ChestDefaultQuickOpenPrice.ToString();
				Chest_Gold_GO.SetActive(true);
				break;
				
			case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL:
				
				ChestDefaultQuickOpenPrice = CHEST_MYTHRIL_PRICE_TO_QUICK_OPEN;
				ChestDefaultMinutesToUnlockTime = CHEST_MYTHRIL_MINUTES_TO_UNLOCK;
				
				HoursToUnlock_Text.text = GetFormatedTimeToOpenString();
				OpenForGemsAmount_Text.text = ChestDefaultQuickOpenPrice.ToString();
				Chest_Mythril_GO.SetActive(true);
				break;
			
			default:
				Debug.LogWarning("NOT A CHEST!!! Wrong ID passed to Reward Chests! ATTENTION!!");
				break;
			}
	}

	public string GetFormatedTimeToOpenString()
	{
		// Splits the minutes into hours and remainder: 90 gives "1h30m", 45 gives "45m", 120 gives
		// "2h" and 0 gives "0h".
		int BaseChestUnlockTimeInHours = (int)Math.Floor((double)ChestDefaultMinutesToUnlockTime / (double)60); // Prepocitani na base unlock  casu v minutach na casove udaje
		int BaseChestUnlockTimeInMinutesLeft = (int)ChestDefaultMinutesToUnlockTime - (BaseChestUnlockTimeInHours * 60);

		if(BaseChestUnlockTimeInHours > 0  &&  BaseChestUnlockTimeInMinutesLeft > 0)
		{
			return BaseChestUnlockTimeInHours.ToString() + "h" + BaseChestUnlockTimeInMinutesLeft.ToString() + "m";
		}
		else if(BaseChestUnlockTimeInHours == 0  &&  BaseChestUnlockTimeInMinutesLeft > 0)
		{
			return BaseChestUnlockTimeInMinutesLeft.ToString() + "m";
		}
		else
		{
			return BaseChestUnlockTimeInHours.ToString() + "h";
		}
		
	}

	public void ButtonClicked()
	{
		// Null props mean this chest ID is not in the loaded chest data, so the chests are rebuilt
		// instead of acting on the tap.
		if(PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem((long)ChestID, 2) == null)
		{
			Debug.Log("!**************SOMETHING IS WRONG!!! CALLING INITCHESTS FIRST!**************");
			GUIManagerCM.instance.TreasureRewardsWindow.InitTreasureChests();
		}
		else
		{
			Debug.Log("Tahle chesta ma ID: " + ChestID );
			if(ChestState != CHEST_STATE.READY_TO_BE_CLAIMED)
			{
				GUIManagerCM.instance.ChestInfoWindow.ShowWindow(this);
			}
			else // Its ready to be claimed
			{
				ChestButton.interactable = false; //  Stupid, but i need to call the CENTRAL method of claiming chests from one place. But it has to be disabled, as the coroutine refreshing it would call this method twice - calim after claim (second call would return null for its prop, and would break the whole game)

				GUIManagerCM.instance.TreasureRewardsWindow.ClaimTreasureChest(this);
			}
		}
	}

	// Check states
	void SetChestReadyToClaim()
	{
		// Shows the same three widgets as the READY_TO_BE_CLAIMED case but leaves ChestState and
		// the other widgets unchanged.
		Clock_GO.SetActive(false);
		OpenForGems_GO.SetActive(false);
		Open_GO.SetActive(true);
	}

	// Called form the ChestInfoWindow when player tapped on the startunlocking buton for this chest. prepare the chest to be unlocked now
	public void StartUnlocking() // Gets server time and adds the time to unlock. Casts the resulting LONG to string and saves to Playfab
	{
		PlayfabManagerCM.instance.SavingScreen.SetActive(true); // Display loader until the callback has been called. It will hide the saving screen automatically right after all inner things were done
		// The result arrives later in ServerTimeObtained, which hides the saving screen again.
		ServerTime.GetServerTime(ServerTimeObtained);
	}

	void ServerTimeObtained(DateTime? time)
	{
		PlayfabManagerCM.instance.SavingScreen.SetActive(false);
		// With no server time nothing is stored and the chest keeps its current state.
		if(time != null)
		{
			DateTime time2 = ((DateTime)time);

			Debug.Log ("Pridavam minut : " + ChestDefaultMinutesToUnlockTime);
			// The finish time is the server time plus this chest type's scaled minutes, e.g. 12:00
			// plus 180 gives 15:00; the setter then switches the chest to UNLOCKING_IN_PROGRESS
			// and starts the countdown.
			OpeningTime = time2.AddMinutes((int)ChestDefaultMinutesToUnlockTime).ToBinary();
			Debug.Log("OpeningDateTime je : " + openingTimeDateTime.ToString());

			Debug.Log("ChestID je : " + ChestID.ToString());
			PlayerManagerCM.instance.TreasureChests_Current.GetPropsForItem((long)ChestID, 2)[1] = (long)OpeningTime;
			GUIManagerCM.instance.TreasureRewardsWindow.SaveTreasureChestsToPF();
		}
	}

	void OnEnable()
	{
		done = false;
		// Restarts the countdown whenever the object is enabled; the coroutine exits at once
		// unless the chest is unlocking.
		StartClockTimer();
	}

	void OnDisable()
	{
		
		done = true;
	}

	IEnumerator RefreshCoroutine() 
	{
		if(!done)
		{
			DateTime tmp;
			// Reaching zero sets READY_TO_BE_CLAIMED, which ends the loop at the next check after
			// the one-second wait; while time remains, the clock text and the shrinking gem price
			// are refreshed.
			while(ChestState == CHEST_STATE.UNLOCKING_IN_PROGRESS) 
			{
				tmp = ServerTime.GetSoftServerTime();
				TimeLeft = openingTimeDateTime.Subtract(tmp);
				
				if(TimeLeft.TotalSeconds <= 0)
				{
					ChestState = CHEST_STATE.READY_TO_BE_CLAIMED;
				}
				else
				{
					ClockTime_Text.text = Utils.GetFormattedTime_Hours((int)TimeLeft.TotalSeconds);
					OpenForGemsAmount_Text.text = ActualPriceToOpen.ToString();
				}
				
				yield return new WaitForSeconds(1);
			}
		}
	}

	// Start the countdown
	void StartClockTimer()
	{
		// Called from OnEnable and from the UNLOCKING_IN_PROGRESS branch of the ChestState setter.
		StartCoroutine (RefreshCoroutine());
	}


}
