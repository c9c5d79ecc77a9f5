using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;


// Describes bazaar behaviour and actions as panel, should be under canvas and after MainMenuPanel
public class BazaarWindow : MonoBehaviour {

	public List<BazaarOffer> BazaarOffers = new List<BazaarOffer>(); // stores all bazaar offers, that encounter aviable in runtime
	public GameObject RefreshOffers_GO; // game object that shows if we can refresh bazaar offers using video ad

		public void Start()
		{
		}

	// reloads all available bazaar offers data into seperate BazaarOffer encounters, should use on initial call
		public void ReloadOffers(bool initcall)
		{
		// The refresh button shows only while the single reroll is unused and an ad is ready when
		// the window opens.
		RefreshOffers_GO.SetActive (PlayerManagerCM.instance.BazaarOffersAlreadyRefreshed == 0 && Advertisement.IsReady());
		// A non-initial call reloads nothing here. Offers change only after the prompt leads to a
		// fully watched ad.
		if(initcall == true)
			{
				foreach(BazaarOffer bazaarOfferGO in BazaarOffers)
				{
					bazaarOfferGO.Reload(initcall);
				}
			}
			else{GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Refresh Bazaar offers", "Do you want to watch video Ad to refresh all <color=\"orange\">Bazaar offers</color> ?",
			                                                         () => {WatchAd();});}
		}

	// watch Ad to give video ad reward in this case it is refresh of bazaar
	public void WatchAd()
		{
		if(Advertisement.IsReady()) // simple check for video ads to be ready
			    {
			     
					ShowOptions myOptions = new ShowOptions();
					// Skipped or failed ads grant nothing. Only a Finished result rerolls the
					// offers.
					myOptions.resultCallback = (ShowResult result) =>{if(result == ShowResult.Finished) // show result is finsed, that mean user watched till the end the video
																		{	GiveVideAdReward(); }}; // he recives the reward
	
					Advertisement.Show(null, myOptions); // manually show video ad, in result we have a callback
				}
		 else
		 	{
				GUIManagerCM.instance.ShowGameMessage(true, "Video Ad currently not available, try again later");
		 	}
		}

	// this is not a video ad reward method, it simply refreshes bazaar, all bazaar offers are randomized in runtime
	public void RefreshOffers() 
		{
			foreach(BazaarOffer bazaarOfferGO in BazaarOffers)
			{
				bazaarOfferGO.Reload(false);
		}		
	}

	// grants video ad reward for rfreshign bazaar offers, calls reload method on all offers saves data to playfab
	private void GiveVideAdReward()
	{
		// The flag is set before the reroll and save, so the button below is always hidden
		// afterwards.
		PlayerManagerCM.instance.BazaarOffersAlreadyRefreshed = 1;
		RefreshOffers (); // refresh all bazaar offers, using reload with non initial call
		RefreshOffers_GO.SetActive(PlayerManagerCM.instance.BazaarOffersAlreadyRefreshed == 0); // see if user already refreshed it once
		// The flag and the rerolled offers go in one bundle, so both are saved in the same call.
		Dictionary<string, string> changes = new Dictionary<string, string>();
		changes.Add("BazaarOffersAlreadyRefreshed", PlayerManagerCM.instance.BazaarOffersAlreadyRefreshed.ToString());
		changes.Add("Bazaar_Offers", PlayerManagerCM.instance.Bazaar_Offers.Items_string);
		
		PlayfabManagerCM.instance.SaveDataToPlayfabBundle(changes);
		GUIManagerCM.instance.ShowGameMessage(false, "Bazaar offers refreshed!");
	}

	// refreshes curernct effect stater on each bazaar offer
	public void RefreshAvailablityEffects () 
	{
		foreach(BazaarOffer bazaarOfferGO in BazaarOffers)
		{
			bazaarOfferGO.RefreshAvailabilityEffect();
		}
	}

	public void BackButton_Clicked () 
		{ // back button clicked, without buy event
		// Mirrors ShowButton_Clicked: the window is hidden and MM_Doll_GO is restored.
		this.gameObject.SetActive (false);
		GUIManagerCM.instance.MM_Doll_GO.SetActive(true);
		}

	public void ShowButton_Clicked () 
		{ // showing this bazaar window external event
		this.gameObject.SetActive (true);
		// Each opening reloads every offer from the saved slots.
		ReloadOffers (true);
		GUIManagerCM.instance.MM_Doll_GO.SetActive(false);
		}

	public void OnItemPurchased()
		{
		}
}
