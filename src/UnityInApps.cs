/*
 * Sets up Unity Purchasing with every id in productIds registered as a consumable, then lets UI
 * code buy gem packs by index or special offers mapped to fixed slots in that array. Start calls
 * InitializePurchasing, which builds the catalog and hands this component to
 * UnityPurchasing.Initialize. The store then calls back OnInitialized or OnInitializeFailed.
 * OnInitialized stores the controller and extension provider that IsInitialized checks before any
 * buy call. For each successful purchase, ProcessPurchase unpacks the receipt JSON into purchase
 * data and a signature and passes both to PlayfabManagerCM for validation.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections.Generic;
using UnityEngine.UI;
using BrivaVia;
using static BrivaVia.Lantelin;
using MiniJSON;



// Deriving this class from IStoreListener enables it to receive messages from Unity Purchasing.
[AddComponentMenu("Unity IAP/Demo")]
public class UnityInApps : MonoBehaviour, IStoreListener
{ 
	public const string RARE_OFFER_ID = "com.brivavia.cm.rareoffer";
    public const string EPIC_OFFER_ID = "com.brivavia.cm.epicoffer";
	public const string LEGENDARY_OFFER_ID ="com.brivavia.cm.legendaryoffer";
	public Text message_Text;
	/// <summary>
	/// Store product ids in the order callers index them. BuyGems uses a caller-supplied index and
	/// BuySpecialOffer reads slots 9, 10 and 11, so the array needs at least twelve entries.
	/// Reordering it changes which product each button buys.
	/// </summary>
	public string[] productIds;
	public int[] gemsAmounts; 
	private IStoreController m_Controller;
	// Reference to the IAppleExtensions interface
    private IAppleExtensions m_AppleExtensions;
	/// <summary>
	/// Static, so it is shared across instances and outlives this component; IsInitialized requires
	/// it together with m_Controller.
	/// </summary>
	private static IExtensionProvider m_StoreExtensionProvider;      
    private bool m_PurchaseInProgress;
	private Selectable m_InteractableSelectable;
	private int m_SelectedItemIndex = -1; // -1 == no product



	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

		// Get the Apple store-specific subsystem, and register a callback to handle
        // deferred transaction completion. Only required on Apple platforms, such as
        // when a user's Ask to Buy request is pending, and later approved.
       
		m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();
		// OnDeferred only logs the id of the deferred product.
		m_AppleExtensions.RegisterPurchaseDeferredListener(OnDeferred);


		Debug.Log("Available items:");
        foreach (var item in controller.products.all)
        {
            if (item.availableToPurchase)
            {
                Debug.Log(string.Join(" - ",
                    new[]
                    {
                        item.metadata.localizedTitle,
                        item.metadata.localizedDescription,
                        item.metadata.isoCurrencyCode,
                        item.metadata.localizedPrice.ToString(),
                        item.metadata.localizedPriceString
                    }));
            }
        }
        // Overall Purchasing system, configured with products for this application.
        m_Controller = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }

	/// <summary>
	/// Called by Unity Purchasing for each completed transaction. The receipt is a JSON object
	/// whose Payload field is itself a JSON string, so it is deserialized twice. Returning Complete
	/// marks the transaction as finished for Unity Purchasing, so it is not delivered again.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
		Debug.Log("NAKUP BYL USPESNY!");
		Debug.Log(e.purchasedProduct.metadata.localizedTitle);
		var dict  = MiniJSON.Json.Deserialize (e.purchasedProduct.receipt) as Dictionary<string,object>; 

		foreach(KeyValuePair<string,object> entry in dict)
		{
			Debug.Log(entry.ToString());
		}
		// The cast needs Payload to be present and to hold a string; a missing key throws
		// KeyNotFoundException.
		var dict2  = MiniJSON.Json.Deserialize ((string)dict["Payload"]) as Dictionary<string,object>; 
		Debug.Log("Payload je :");
		foreach(KeyValuePair<string,object> entry in dict2)
		{
			
			Debug.Log(entry.ToString());
		}
		// The json and signature entries are handed unchanged to ValidateGooglePlayPurchase.
		string INAPP_PURCHASE_DATA = (string)dict2["json"];
		string INAPP_DATA_SIGNATURE = (string)dict2["signature"];
		Debug.Log("receiptStr JE :"+INAPP_PURCHASE_DATA);
		Debug.Log("signaturetStr JE :"+INAPP_DATA_SIGNATURE);

		PlayfabManagerCM.instance.ValidateGooglePlayPurchase(INAPP_PURCHASE_DATA,INAPP_DATA_SIGNATURE);

		return PurchaseProcessingResult.Complete;
    }

	/// <summary>
	/// Maps each offer type to a fixed productIds slot: RARE to 9, EPIC to 10, LEGENDARY to 11. Any
	/// other enum value leaves product null and falls into the failure log. InitiatePurchase only
	/// starts the flow; the outcome arrives later through ProcessPurchase or OnPurchaseFailed.
	/// </summary>
	public void BuySpecialOffer(SpecialOfferDeal.SPECIAL_OFFER_TYPE offerType)
	{
		if (IsInitialized ()) {
			Product product = null;
			if (offerType == SpecialOfferDeal.SPECIAL_OFFER_TYPE.RARE_OFFER) {
				product = m_Controller.products.WithID (productIds [9]);
				Debug.Log ("nastavuju na : "+productIds [9]);
			} else if (offerType == SpecialOfferDeal.SPECIAL_OFFER_TYPE.EPIC_OFFER) {
				product = m_Controller.products.WithID (productIds [10]);
				Debug.Log ("nastavuju na : "+productIds [10]);
			} else if (offerType == SpecialOfferDeal.SPECIAL_OFFER_TYPE.LEGENDARY_OFFER) {
				product = m_Controller.products.WithID (productIds [11]);
				Debug.Log ("nastavuju na : "+productIds [11]);
			}  
			Debug.Log ("muzu kupit?: "+(product != null && product.availableToPurchase));
			Debug.Log ("product != null: "+(product!=null));
			if (product != null&&  product.availableToPurchase) {
				Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
				m_Controller.InitiatePurchase (product);
			}
			// Otherwise ...
			else {
				Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");

			}
		}
		else{
			Debug.Log ("BuyProductID FAIL. Not initialized.");
		}
	}


	/// <summary>
	/// alternative indexes productIds directly, so 0 buys the first listed product. An index past
	/// the end throws IndexOutOfRangeException before any store call.
	/// </summary>
	public void BuyGems(int alternative)
	{
		if (IsInitialized ()) 
		{
			Product product = m_Controller.products.WithID (productIds [alternative]);
			Debug.Log ("chci koupit inapp: "+productIds [alternative]);
			if (product != null&&  product.availableToPurchase) 
			{
				Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
				m_Controller.InitiatePurchase (product);
			}
			// Otherwise ...
			else 
			{
				Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");

			}
		}
		else
		{
			Debug.Log ("BuyProductID FAIL. Not initialized.");
		}
	}

	/// <summary>
	/// Only logs the product id and reason and clears the in-progress flag; no message is shown to
	/// the player.
	/// </summary>
	public void OnPurchaseFailed(Product item, PurchaseFailureReason r)
	{
		Debug.Log ("Purchase failed: " + item.definition.id);
		Debug.Log(r);
		m_PurchaseInProgress = false;

	}




	/// <summary>
	/// Only logs, so IsInitialized stays false and later BuyGems or BuySpecialOffer calls log the
	/// not-initialized failure. Reasons not named in the switch produce just the first log line.
	/// </summary>
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log ("Billing failed to initialize!");
		switch (error)
		{
		case InitializationFailureReason.AppNotKnown:
			Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
			break;
		case InitializationFailureReason.PurchasingUnavailable:
			// Ask the user if billing is disabled in device settings.
			Debug.Log("Billing disabled!");
			break;
		case InitializationFailureReason.NoProductsAvailable:
			// Developer configuration error; check product metadata.
			Debug.Log("No products available for purchase!");
			break;
		}
	}

	void Start()
	{
		// If we haven't set up the Unity Purchasing reference
		if (m_Controller == null)
		{
			// Begin to configure our connection to Purchasing
			Debug.Log("Jdu inicializovat inapy!");
			// Initialization is asynchronous, so m_Controller is still null right after this
			// returns and is set later in OnInitialized.
			InitializePurchasing(); 
		}  
		Debug.Log(",Controler neni null!");

	}


	private bool IsInitialized()
	{
		// Only say we are initialized if both the Purchasing references are set.
		Debug.Log("m_Controller != null "+(m_Controller!=null) +"m_StoreExtensionProvider!= null :  "+(m_StoreExtensionProvider!=null));
		// Both references are set together in OnInitialized; because the provider is static, this
		// also consults a value shared across instances.
		return m_Controller != null && m_StoreExtensionProvider != null;
	}

	/// <summary>
	/// Returns early once initialized. Every id is registered as Consumable, so the same product
	/// can be bought again and again.
	/// </summary>
	public void InitializePurchasing() 
	{
		if (IsInitialized()) 
		{
			Debug.Log ("Von uz je inicializovany pry");
			return;
		}
		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		for(int i=0;i<productIds.Length;i++)
		{
			builder.AddProduct(productIds[i], ProductType.Consumable );
		}
		Debug.Log ("Konecne volam Initialize!");
		UnityPurchasing.Initialize (this, builder);
	}


	void OnTransactionsRestored(bool success)
    {
        Debug.Log("Transactions restored.");
    }
	
	void OnDeferred(Product item)
    {
        Debug.Log("Purchase deferred: " + item.definition.id);
    }

	/// <summary>
	/// Shows the main menu screen, then hides this object.
	/// </summary>
	public void CloseButtonClicked()
	{
		GUIManagerCM.instance.MainMenu_Screen.SetActive (true);
		gameObject.SetActive (false);
	}

}
