/*
 * Fills a special-offer shop panel from a SpecialOfferDeal and counts the deal down once per
 * second until it expires. SetupPanel must run first. It stores the deal and sets the spell and
 * equipment sprites. By offer type it also chooses the rarity colours, currency icons, amounts and
 * a fixed price label, then starts the RefreshTime timer and shows the panel. RefreshTime
 * decrements TimeLeft on each tick and hides the panel once it reaches zero. The buy button
 * forwards the stored deal's type to the purchase handler, and the back button hides the panel and
 * re-enables the main-menu object.
 */
using UnityEngine;
using UnityEngine.UI;
using static BrivaVia.Lantelin;

public class SpecialOfferPanel : MonoBehaviour {

		public Text Items_Offer_Text;
		public Text Spells_Offer_Text;
		public Image Banner_Image;
		public Image Banner_Top_Image;

		public Image Spell_1_Image;
		public Image Spell_2_Image;
		public Image Spell_3_Image;

		public Image Spell_1_Rarity_Image;
		public Image Spell_2_Rarity_Image;
		public Image Spell_3_Rarity_Image;

		public Image Equip_1_Image;
		public Image Equip_2_Image;
		public Image Equip_3_Image;

		public Image Resource_1_Image;
		public Image Resource_2_Image;
		public Image Resource_3_Image;
		public Image Resource_4_Gold_Image;

		public Text Ressource_1_Text;
		public Text Ressource_2_Text;
		public Text Ressource_3_Text;
		public Text Ressource_4_Gold_Text;

		public Text Price_Text;
		public Text TimeLeft_Text;
		/// <summary>
		/// Copied from the offer in SetupPanel, then lowered by one on each RefreshTime tick, which
		/// fires once a second.
		/// </summary>
		public int TimeLeft;
	
		/// <summary>
		/// Set only by SetupPanel, and BuyButton_Clicked reads its OfferType, so SetupPanel must
		/// run before the buy button is used.
		/// </summary>
		private SpecialOfferDeal Offer;

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
	
		}

		public void SetupPanel(SpecialOfferDeal offer){
		// Stops any RefreshTime timer left from an earlier call. Without this, reopening with a
		// new deal would leave two timers running, and TimeLeft would drop twice a second.
		CancelInvoke ();
		Offer = offer;
		// The second log reads the name of the returned sprite, so a spell with no sprite would
		// fail here before any graphics are set.
		Debug.Log (offer.Spell_1.ToString ());
		Debug.Log (PrefabManager.instance.GetSpellSprite(offer.Spell_1).name);
				//Graphics
				Spell_1_Image.sprite = PrefabManager.instance.GetSpellSprite(offer.Spell_1);
				Spell_2_Image.sprite = PrefabManager.instance.GetSpellSprite(offer.Spell_2);
				Spell_3_Image.sprite = PrefabManager.instance.GetSpellSprite(offer.Spell_3);

				// Each item's Equip_ID is used directly as an index into EquipButtonSprites, so
				// every ID must be within that collection's range.
				Equip_1_Image.sprite = EquipManager.instance.EquipButtonSprites[offer.Equip_1.Equip_ID];
                Equip_2_Image.sprite = EquipManager.instance.EquipButtonSprites[offer.Equip_2.Equip_ID];
                Equip_3_Image.sprite = EquipManager.instance.EquipButtonSprites[offer.Equip_3.Equip_ID];

		TimeLeft = offer.TimeLeft;
		// RefreshTime is called by its name as a string, so renaming the method silently breaks
		// the timer. A zero delay runs the first tick at once: with offer.TimeLeft = 3600 the
		// label shows 3599 immediately, and the tick about 3599 seconds later reaches 0 and hides
		// the panel.
		InvokeRepeating ("RefreshTime", 0f, 1f);
				//Texts
				if(offer.OfferType == SpecialOfferDeal.SPECIAL_OFFER_TYPE.RARE_OFFER){
				Spells_Offer_Text.text = "Rare";
				Items_Offer_Text.text = "RARE EQUIP!";

				Items_Offer_Text.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE,true);
				Banner_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE,true);
				Banner_Top_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE,true);

				Spell_1_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE,true);
				Spell_2_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE,true);
				Spell_3_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE,true);

				// The rare offer shows coal in the first resource slot, while the epic and
				// legendary offers put rubies there with RubyAmount.
				Resource_1_Image.sprite = PrefabManager.instance.Currency_Coal_Sprite;
				Resource_2_Image.sprite = PrefabManager.instance.Currency_Iron_Sprite;
				Resource_3_Image.sprite = PrefabManager.instance.Currency_Silver_Sprite;
				Resource_4_Gold_Image.sprite = PrefabManager.instance.Currency_Gold_Sprite;
	
		// All amounts share the format string held by PrefabManager, so the three branches display
		// numbers the same way.
		Ressource_1_Text.text = offer.CoalAmount.ToString (PrefabManager.instance.myStringFormat);
				Ressource_2_Text.text = offer.IronAmount.ToString (PrefabManager.instance.myStringFormat);
				Ressource_3_Text.text = offer.SilverAmount.ToString (PrefabManager.instance.myStringFormat);
				Ressource_4_Gold_Text.text = offer.GoldAmount.ToString (PrefabManager.instance.myStringFormat);
				
		Price_Text.text = "9.99$";

				}
				else if(offer.OfferType == SpecialOfferDeal.SPECIAL_OFFER_TYPE.EPIC_OFFER){
				Spells_Offer_Text.text = "Epic";
				Items_Offer_Text.text = "EPIC EQUIP!";

				Items_Offer_Text.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC,true);
				Banner_Image.color =  PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC,true);
				Banner_Top_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC,true);

				Spell_1_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC,true);
				Spell_2_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC,true);
				Spell_3_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC,true);

				Resource_1_Image.sprite = PrefabManager.instance.Currency_Ruby_Sprite;
				Resource_2_Image.sprite = PrefabManager.instance.Currency_Iron_Sprite;
				Resource_3_Image.sprite = PrefabManager.instance.Currency_Silver_Sprite;
				Resource_4_Gold_Image.sprite = PrefabManager.instance.Currency_Gold_Sprite;
				
				Ressource_1_Text.text = offer.RubyAmount.ToString(PrefabManager.instance.myStringFormat);
				Ressource_2_Text.text = offer.IronAmount.ToString(PrefabManager.instance.myStringFormat);
				Ressource_3_Text.text = offer.SilverAmount.ToString(PrefabManager.instance.myStringFormat);
				Ressource_4_Gold_Text.text = offer.GoldAmount.ToString(PrefabManager.instance.myStringFormat);

				Price_Text.text = "24.99$";

				}
				else if(offer.OfferType == SpecialOfferDeal.SPECIAL_OFFER_TYPE.LEGENDARY_OFFER){
				Spells_Offer_Text.text = "Legendary";
				Items_Offer_Text.text = "LEGENDARY EQUIP!";

				Items_Offer_Text.color =PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY,true);
				Banner_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY,true);
				Banner_Top_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY,true);

				Spell_1_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY,true);
				Spell_2_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY,true);
				Spell_3_Rarity_Image.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY,true);

				Resource_1_Image.sprite = PrefabManager.instance.Currency_Ruby_Sprite;
				Resource_2_Image.sprite = PrefabManager.instance.Currency_Iron_Sprite;
				Resource_3_Image.sprite = PrefabManager.instance.Currency_Silver_Sprite;
				Resource_4_Gold_Image.sprite = PrefabManager.instance.Currency_Gold_Sprite;
				
				Ressource_1_Text.text = offer.RubyAmount.ToString(PrefabManager.instance.myStringFormat);
				Ressource_2_Text.text = offer.IronAmount.ToString(PrefabManager.instance.myStringFormat);
				Ressource_3_Text.text = offer.SilverAmount.ToString(PrefabManager.instance.myStringFormat);
				Ressource_4_Gold_Text.text = offer.GoldAmount.ToString(PrefabManager.instance.myStringFormat);

				Price_Text.text = "49.99$";

				}

				        // The panel is activated only after every field for the chosen type has
				        // been filled.
				        this.gameObject.SetActive (true);
		}

		void RefreshTime(){
		TimeLeft--;
		TimeLeft_Text.text = Utils.GetFormattedTime_Hours (TimeLeft);
				// The check follows the decrement and the label update, so the zero value is
				// written before the panel hides. CancelInvoke then ends the repeating call so
				// TimeLeft stops decreasing.
				if (TimeLeft <= 0) {
						this.gameObject.SetActive (false);
			this.CancelInvoke();
				}
		}

		public void BuyButton_Clicked(){
		// Only the offer type is passed on; the amounts shown on the panel are not sent with the
		// purchase.
		GUIManagerCM.instance.Inaps.BuySpecialOffer (Offer.OfferType);
		}

	    public void BackButtonClicked(){
		// Re-enables MM_Doll_GO before hiding this panel, which brings that object back into view
		// when the player leaves the offer.
		GUIManagerCM.instance.MM_Doll_GO.gameObject.SetActive(true);
        this.gameObject.SetActive (false);
		}
}
