/*
 * Finds the most urgent limited-time offer and shows it through a deal widget and a detail panel,
 * reached through a singleton found in the scene. The widgets are built from prefabs only once,
 * when CheckForAvailableOffers first sees an unexpired offer. HideOffers, ShowCurrentOffer and
 * SpecialOfferBought use Offer and Panel directly, so CheckForAvailableOffers must have created
 * them first.
 */
using UnityEngine;
using BrivaVia;

public class SpecialOffersManager : MonoBehaviour
{
    public const string RARE_OFFER_PLAYFAB_ID = "Offer_Rare";
    public const string EPIC_OFFER_PLAYFAB_ID = "Offer_Epic";
    public const string LEGENDARY_OFFER_PLAYFAB_ID = "Offer_Legendary";

    public GameObject SpecialOfferDeal_Prefab;
    public GameObject SpecialOfferPanel_Prefab;
    public GameObject SpecialOfferDeal_Parent;
    public GameObject SpecialOfferPanel_Parent;

    public SpecialOfferDeal Offer;
    public SpecialOfferPanel Panel;
    
    private static SpecialOffersManager _instance;
    public static SpecialOffersManager instance {
        get {
            // Searches the scene for the first SpecialOffersManager on first access and caches it;
            // the property returns null if the scene has none.
            if (_instance == null) _instance = GameObject.FindObjectOfType<SpecialOffersManager>();
            return _instance;
        }
    }

    public void CheckForAvailableOffers() {
        // Hides the current deal first, so it stays hidden when there is no offer or the offer has
        // expired.
        if(Offer != null) Offer.gameObject.SetActive(false);

        var offer = Skorepina.LimitedOffers.GetMostUrgentOffer();

        if(offer != null && !offer.Expired) {
            // Both widgets are created together and then reused for later offers.
            if(Offer == null) {
                Offer = PrefabManager.instance.CreateGameObject(SpecialOfferDeal_Prefab, SpecialOfferDeal_Parent.transform).GetComponent<SpecialOfferDeal>();
                Offer.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                Panel = PrefabManager.instance.CreateGameObject(SpecialOfferPanel_Prefab, SpecialOfferPanel_Parent.transform).GetComponent<SpecialOfferPanel>();
            }

            // SetupOffer's boolean result decides whether the deal becomes visible.
            Offer.gameObject.SetActive(Offer.SetupOffer(offer));
        }
    }

    public void HideOffers() {
        GUIManagerCM.instance.MM_Doll_GO.SetActive(true);
        Panel.gameObject.SetActive(false);
        Offer.gameObject.SetActive(false);
    }

    public void ShowCurrentOffer() {        
        Panel.SetupPanel(Offer);
    }

    public void SpecialOfferBought() {
        Offer.GiveOfferReward();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
