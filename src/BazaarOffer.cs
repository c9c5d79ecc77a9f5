using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using BrivaVia;


// Describes bazaar offer display ingame, with effects of avaialability. If user donsn't have enough currency to complete this bazaar offer, effect is diplayed.
public class BazaarOffer : MonoBehaviour {

	private const int XR_RUBY = 1;
	private const int XR_SILVER = 10;
	private const int XR_IRON = 50;
	private const int XR_COAL = 250;
	private const int XR_GEMS = 150;
	private const int XR_GOLD = 50000;

	private bool alreadyPurchased;

	// describes the price amoutn and price type as well as it reward amount and reward type
	public Text PriceAmount_Text; // shows price amount text in ui
	public Text RewardAmount_Text; // shows reward amount text in ui
	public Image Price_Image; // displays price and reward images in ui based on type
	public Image Reward_Image;
	public BazaarOfferData Data; // contains pirce/reward amounts and types as well as other bazaar offer data
	public Button BuyButton; // buy button to purchase this offer
	public GameObject Purchased_GO; // this game object will show if offer has being purchased
	public int BazaarPlaceNumber; // used to track where this offer will be stored inside playfab
	public List<_2dxFX_GrayScale> DisabledEffectItemsList = new List<_2dxFX_GrayScale>(); // pointer to image component with graysacle effect, which tights them
	// to availability, if you have more effects, just drag your variables here from each ui explicitly

	// enables/disaubles purchased state of this offer
	public bool AlreadyPurchased
	{
		get{return alreadyPurchased;}
		set
		{
			alreadyPurchased = value; // set bool field to selects value
			// The purchased marker and the price/reward widgets are mutually exclusive. All five
			// references must be assigned before the first set.
			Purchased_GO.SetActive(AlreadyPurchased);
			PriceAmount_Text.gameObject.SetActive(!AlreadyPurchased);
			RewardAmount_Text.gameObject.SetActive(!AlreadyPurchased);
			Price_Image.gameObject.SetActive(!AlreadyPurchased);
			Reward_Image.gameObject.SetActive(!AlreadyPurchased);
		}
	}

	// refersh graystyle effect gameobjects, simple version, to set them to enabled/disabled dpending if you have enough currency and not yet purchased
	public void RefreshAvailabilityEffect()
	{
		bool hasEnough = HasEnoughToBuy ();
		// Button state is set inside the loop, so with an empty list the button keeps whatever
		// interactable state it had.
		foreach (_2dxFX_GrayScale GO in DisabledEffectItemsList) 
		{
			if(hasEnough == false || AlreadyPurchased){GO.enabled = true; BuyButton.interactable = false;}
			else{GO.enabled = false; BuyButton.interactable = true;}
		}
	}

	// determine whether we have enough currency, to buy this bazaar offer
	private bool HasEnoughToBuy()
	{
		// Besides answering, this recolours the price text. A balance exactly equal to the price
		// counts as enough.
		if (Lantelin.Currency.GetCurrency (Data.Price_Type).Amount >= Data.Price_Amount) 
		{//paint prie text into white color if we have enough
			PriceAmount_Text.color = Color.white;
			return true;
		}
		else 
		{// paint pirce text into red color if we don't have enough
			PriceAmount_Text.color = Color.red;
			return false;
		}
	}

		void Start () {
		
		}

		void Update () 
		{
				
		}

	// reads data from pf string and tries to figures out loads up things and refreshes ui
	// loads up from PF in initcall
	public void Reload(bool initCall = true)
	{
		if (initCall == true) // we load static save from pf in init call
			{
				// Each save slot is a pair: [0] is an index into BazarOffersData and [1] is the
				// purchased flag (1 or 0).
				Data = PrefabManager.instance.BazarOffersData[PlayerManagerCM.instance.Bazaar_Offers.GetItems_List()[BazaarPlaceNumber][0]];
				AlreadyPurchased = PlayerManagerCM.instance.Bazaar_Offers.GetItems_List()[BazaarPlaceNumber][1] == 1 ? true : false;
			}
			else 
			{
				// The integer Random.Range excludes its max, so the index is 0..Count-1. Several
				// slots can roll the same offer.
				Data = PrefabManager.instance.BazarOffersData[Random.Range(0,PrefabManager.instance.BazarOffersData.Count)];
				AlreadyPurchased = false;
			}
		
		    Price_Image.sprite = PrefabManager.instance.GetVCSprite (Data.Price_Type); // based on type of price and reward update their graphics influde sprite
		    Reward_Image.sprite = PrefabManager.instance.GetVCSprite (Data.Reward_Type);
		    PriceAmount_Text.text = Data.Price_Amount.ToString (PrefabManager.instance.myStringFormat);
		    RewardAmount_Text.text = Data.Reward_Amount.ToString (PrefabManager.instance.myStringFormat);
		RefreshAvailabilityEffect (); // show if we have enough to buy or not
		// Rerolls are written only into the in-memory slot list. Uploading is left to the caller.
		if(initCall == false) // randomized offers are written back to the pf string
			SaveDataToPFString();
	}

	// save data to the main pf string field
	public void SaveDataToPFString()
	{
		// RewardID is stored where Reload reads an index, so it must equal the asset's position in
		// BazarOffersData.
		PlayerManagerCM.instance.Bazaar_Offers.GetItems_List() [BazaarPlaceNumber] [0] = Data.RewardID;
		PlayerManagerCM.instance.Bazaar_Offers.GetItems_List() [BazaarPlaceNumber] [1] = AlreadyPurchased ? 1 : 0;
	}

	// called when buy button clicked
	public void BuyButtonClicked()
	{
		if (Data.HasPromptDialog == true) 
		{
			GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Exchange", "Do you really want to accept this offer?",
			                                                    () => {BuyOffer();});
		}
		else 
		{
			BuyOffer();
		}	
	}

	// perform purchase of this item, if we have enough currency to use
	private void BuyOffer ()
	{
				// Affordability is checked again because the balance can change while the prompt
				// is open.
				if (Lantelin.Currency.GetCurrency (Data.Price_Type).Amount >= Data.Price_Amount) {
						// Set before subtracting so the refresh run by the subtraction callback
						// already shows this offer as bought.
						AlreadyPurchased = true;
						Lantelin.Currency.GetCurrency (Data.Price_Type).SubtractCurrency (Data.Price_Amount, OnCurrencySubstraced);
						Lantelin.Currency.GetCurrency (Data.Reward_Type).AddCurrency (Data.Reward_Amount);

			// Reward types not listed here are still added, but show no reward effect.
			switch(Data.Reward_Type)
			{
				case CurrencyManager.CURRENCY_TYPE.GOLD: // all available currency supported as rewards
					{
						GUIManagerCM.instance.AddEffect(Data.Reward_Amount, EncounterReward.REWARD_TYPE.VC_GOLD); break;
					}
				case CurrencyManager.CURRENCY_TYPE.GEMS:
					{
						GUIManagerCM.instance.AddEffect(Data.Reward_Amount, EncounterReward.REWARD_TYPE.VC_GEMS); break;
					}
				case CurrencyManager.CURRENCY_TYPE.COAL:
					{
						GUIManagerCM.instance.AddEffect(Data.Reward_Amount, EncounterReward.REWARD_TYPE.VC_COAL); break;
					}
				case CurrencyManager.CURRENCY_TYPE.IRON:
					{
						GUIManagerCM.instance.AddEffect(Data.Reward_Amount, EncounterReward.REWARD_TYPE.VC_IRON); break;
					}
				case CurrencyManager.CURRENCY_TYPE.SILVER:
					{
						GUIManagerCM.instance.AddEffect(Data.Reward_Amount, EncounterReward.REWARD_TYPE.VC_SILVER); break;
					}
				case CurrencyManager.CURRENCY_TYPE.RUBY:
					{
						GUIManagerCM.instance.AddEffect(Data.Reward_Amount, EncounterReward.REWARD_TYPE.VC_RUBY); break;
					}
			}

						GUIManagerCM.instance.ShowRewardsEffect ();
						// The slot now carries purchased = 1 and is uploaded, so the offer stays
						// bought after a reload.
						SaveDataToPFString ();
						PlayfabManagerCM.instance.SaveDataToPlayfab ("Bazaar_Offers", PlayerManagerCM.instance.Bazaar_Offers.Items_string);
				}
		}
			private void OnCurrencySubstraced(bool result)
			{
			// The result is ignored. All offers are refreshed whether or not the subtraction
			// succeeded.
			GUIManagerCM.instance.BazaarPanel.RefreshAvailablityEffects();
			}
}
