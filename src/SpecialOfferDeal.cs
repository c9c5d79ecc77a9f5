/*
 * Builds and grants one time-limited bundle offer. SetupOffer maps the TimeLimitedOffer's ID to a
 * tier and starts a one-second countdown. It then picks three equipment recipes and three spells
 * of that rarity, and sets currency totals equal to the summed forge prices of the chosen recipes.
 * RefreshTime counts TimeLeft down and hides the offers through SpecialOffersManager at zero.
 * GiveOfferReward credits everything chosen, saves the equipment and spell book, queues reward
 * effects, then expires and saves the offer, so it relies on a SetupOffer call that returned true.
 */
using UnityEngine;
using System.Collections.Generic;
using BrivaVia;
using static BrivaVia.Lantelin;
using Currency = BrivaVia.Lantelin.Currency;
using UnityEngine.UI;

public class SpecialOfferDeal : MonoBehaviour {

	public enum SPECIAL_OFFER_TYPE {
		RARE_OFFER,
		EPIC_OFFER,
		LEGENDARY_OFFER
	}

	public Equip_Config Equip_1;
	public Equip_Config Equip_2;
	public Equip_Config Equip_3;

	public PrefabManager.SPELL_TYPE Spell_1;
	public PrefabManager.SPELL_TYPE Spell_2;
	public PrefabManager.SPELL_TYPE Spell_3;

	public int GoldAmount;
	public int CoalAmount;
	public int IronAmount;
	public int SilverAmount;
	public int RubyAmount;

	public SPECIAL_OFFER_TYPE OfferType;

	/// <summary>
	/// Holds the seconds remaining, seeded from the offer in SetupOffer and reduced by one on each
	/// RefreshTime call.
	/// </summary>
	public int TimeLeft;
	public Text TimeLeft_Time;

	/// <summary>
	/// The offer this panel was set up from; GiveOfferReward expires it.
	/// </summary>
	private TimeLimitedOffer OfferTimerOnPF;

	void Start () {
	
	}

	void Update () {
	
	}

	public bool SetupOffer(TimeLimitedOffer offer) {
		OfferTimerOnPF = offer;
		bool isValidOffer = true;
		// The cast truncates fractional seconds.
		this.TimeLeft = (int)offer.GetSecondsUntilExpire ();

		// An ID that matches none of the three leaves OfferType at its previous value, so the
		// branches below then build that tier.
		if (offer.ID == "Offer_Rare") {
			this.OfferType = SPECIAL_OFFER_TYPE.RARE_OFFER;
		} else if (offer.ID == "Offer_Epic") {
			this.OfferType = SPECIAL_OFFER_TYPE.EPIC_OFFER;
		} else if (offer.ID == "Offer_Legendary") {
			this.OfferType = SPECIAL_OFFER_TYPE.LEGENDARY_OFFER;
		}

		Debug.Log (this.OfferType.ToString ());

		// Cancelling first keeps a single repeating RefreshTime when SetupOffer runs again. The
		// countdown starts before the checks below, so it also runs when this method returns
		// false.
		this.CancelInvoke ();
		this.InvokeRepeating ("RefreshTime", 0, 1);

		// The offer is refused unless the spell book holds at least three spells.
		if (SpellManager.instance.SpellBookSpells.Count >= 3) {
			if (this.OfferType == SPECIAL_OFFER_TYPE.RARE_OFFER) {
				List<Equip_Config> Rare_Equips = PlayerManagerCM.instance.GetAvailableRecipesToBeAcquired (PrefabManager.RARITY.RARE, PlayerManagerCM.instance.HeroType);

				// The last three recipes are taken, reading backward from the end. With 5 entries,
				// Equip_1 is index 4, Equip_2 is index 3 and Equip_3 is index 2. Fewer than three
				// recipes refuses the offer.
				if (Rare_Equips.Count >= 3) {
					Equip_1 = Rare_Equips [Rare_Equips.Count - 1]; 
					Debug.Log ("Dostanes: " + Equip_1.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_1.Equip_ID].ToString ());
					Equip_2 = Rare_Equips [Rare_Equips.Count - 2]; 
					Debug.Log ("Dostanes: " + Equip_2.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_2.Equip_ID].ToString ());
					Equip_3 = Rare_Equips [Rare_Equips.Count - 3]; 
					Debug.Log ("Dostanes: " + Equip_3.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_3.Equip_ID].ToString ());
				} else {
					return false;
				}

				// Indexes 0 to 2 are read directly, so this relies on GetSpellsInOrder returning
				// at least three spells.
				List<PrefabManager.SPELL_TYPE> RareSpells = SpellManager.instance.GetSpellsInOrder (PrefabManager.RARITY.RARE, 3);
				Spell_1 = RareSpells [0];
				Debug.Log ("Dostanes kouzlo : " + Spell_1.ToString ());
				Spell_2 = RareSpells [1];
				Debug.Log ("Dostanes kouzlo : " + Spell_2.ToString ());
				Spell_3 = RareSpells [2];
				Debug.Log ("Dostanes kouzlo : " + Spell_3.ToString ());

				// Each price is cast to int before adding, so fractions are dropped per item:
				// 120.7, 80 and 50.9 give 250. The rare tier sets no RubyAmount, so ruby keeps
				// whatever value the field already had.
				GoldAmount = (int)Equip_1.Forge_GoldPrice + (int)Equip_2.Forge_GoldPrice + (int)Equip_3.Forge_GoldPrice;
				CoalAmount = (int)Equip_1.Forge_CoalPrice + (int)Equip_2.Forge_CoalPrice + (int)Equip_3.Forge_CoalPrice;
				IronAmount = (int)Equip_1.Forge_IronPrice + (int)Equip_2.Forge_IronPrice + (int)Equip_3.Forge_IronPrice;
				SilverAmount = (int)Equip_1.Forge_SilverPrice + (int)Equip_2.Forge_SilverPrice + (int)Equip_3.Forge_SilverPrice;
			} else if (this.OfferType == SPECIAL_OFFER_TYPE.EPIC_OFFER) {
				List<Equip_Config> Epic_Equips = PlayerManagerCM.instance.GetAvailableRecipesToBeAcquired (PrefabManager.RARITY.EPIC, PlayerManagerCM.instance.HeroType);

				if (Epic_Equips.Count >= 3) {
					Equip_1 = Epic_Equips [Epic_Equips.Count - 1]; 
					Debug.Log ("Dostanes: " + Equip_1.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_1.Equip_ID].ToString ());
					Equip_2 = Epic_Equips [Epic_Equips.Count - 2]; 
					Debug.Log ("Dostanes: " + Equip_2.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_2.Equip_ID].ToString ());
					Equip_3 = Epic_Equips [Epic_Equips.Count - 3]; 
					Debug.Log ("Dostanes: " + Equip_3.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_3.Equip_ID].ToString ());
				} else {
					return false;
				}

				List<PrefabManager.SPELL_TYPE> EpicSpells = SpellManager.instance.GetSpellsInOrder (PrefabManager.RARITY.EPIC, 3);
				Spell_1 = EpicSpells [0];
				Debug.Log ("Dostanes kouzlo : " + Spell_1.ToString ());
				Spell_2 = EpicSpells [1];
				Debug.Log ("Dostanes kouzlo : " + Spell_2.ToString ());
				Spell_3 = EpicSpells [2];
				Debug.Log ("Dostanes kouzlo : " + Spell_3.ToString ());

				GoldAmount = (int)Equip_1.Forge_GoldPrice + (int)Equip_2.Forge_GoldPrice + (int)Equip_3.Forge_GoldPrice;
				CoalAmount = (int)Equip_1.Forge_CoalPrice + (int)Equip_2.Forge_CoalPrice + (int)Equip_3.Forge_CoalPrice;
				IronAmount = (int)Equip_1.Forge_IronPrice + (int)Equip_2.Forge_IronPrice + (int)Equip_3.Forge_IronPrice;
				SilverAmount = (int)Equip_1.Forge_SilverPrice + (int)Equip_2.Forge_SilverPrice + (int)Equip_3.Forge_SilverPrice;
				// The epic tier is the only one that sets all five currency totals.
				RubyAmount = (int)Equip_1.Forge_RubyPrice + (int)Equip_2.Forge_RubyPrice + (int)Equip_3.Forge_RubyPrice;
			} else if (this.OfferType == SPECIAL_OFFER_TYPE.LEGENDARY_OFFER) {
				List<Equip_Config> Legendary_Equips = PlayerManagerCM.instance.GetAvailableRecipesToBeAcquired (PrefabManager.RARITY.LEGENDARY, PlayerManagerCM.instance.HeroType);

				if (Legendary_Equips.Count >= 3) {
					Equip_1 = Legendary_Equips [Legendary_Equips.Count - 1]; 
					Debug.Log ("Dostanes: " + Equip_1.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_1.Equip_ID].ToString ());
					Equip_2 = Legendary_Equips [Legendary_Equips.Count - 2]; 
					Debug.Log ("Dostanes: " + Equip_2.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_2.Equip_ID].ToString ());
					Equip_3 = Legendary_Equips [Legendary_Equips.Count - 3]; 
					Debug.Log ("Dostanes: " + Equip_3.Body_part.ToString () + " : " + EquipManager.instance.EquipButtonSprites [Equip_3.Equip_ID].ToString ());
				} else {
					return false;
				}

				List<PrefabManager.SPELL_TYPE> LegendarySpells = SpellManager.instance.GetSpellsInOrder (PrefabManager.RARITY.LEGENDARY, 3);
				Spell_1 = LegendarySpells [0];
				Debug.Log ("Dostanes kouzlo : " + Spell_1.ToString ());
				Spell_2 = LegendarySpells [1];
				Debug.Log ("Dostanes kouzlo : " + Spell_2.ToString ());
				Spell_3 = LegendarySpells [2];
				Debug.Log ("Dostanes kouzlo : " + Spell_3.ToString ());

				// The legendary tier sets no CoalAmount, so coal keeps its previous value and is
				// still added in GiveOfferReward.
				GoldAmount = (int)Equip_1.Forge_GoldPrice + (int)Equip_2.Forge_GoldPrice + (int)Equip_3.Forge_GoldPrice;
				IronAmount = (int)Equip_1.Forge_IronPrice + (int)Equip_2.Forge_IronPrice + (int)Equip_3.Forge_IronPrice;
				SilverAmount = (int)Equip_1.Forge_SilverPrice + (int)Equip_2.Forge_SilverPrice + (int)Equip_3.Forge_SilverPrice;
				RubyAmount = (int)Equip_1.Forge_RubyPrice + (int)Equip_2.Forge_RubyPrice + (int)Equip_3.Forge_RubyPrice;
			}
		} else {
			return false;
		}
		// Reaching this line means every check passed; each refusal returns false earlier.
		return isValidOffer;
	}

	/// <summary>
	/// Hides MM_Doll_GO, then asks SpecialOffersManager to show its current offer.
	/// </summary>
	public void Button_Clicked() {
		GUIManagerCM.instance.MM_Doll_GO.SetActive (false);

		SpecialOffersManager.instance.ShowCurrentOffer ();
	}

	/// <summary>
	/// The value is decremented before it is displayed, so the first call, made immediately by
	/// InvokeRepeating, already shows one second less: 3600 displays 3599. At zero or below, the
	/// timer stops and all offers are hidden.
	/// </summary>
	void RefreshTime() {
		this.TimeLeft--;
		this.TimeLeft_Time.text = Utils.GetFormattedTime_Hours (TimeLeft).ToString ();
		if (this.TimeLeft <= 0) {
			this.CancelInvoke ();
			SpecialOffersManager.instance.HideOffers ();
		}
	}

	/// <summary>
	/// Needs a SetupOffer call that returned true, since it reads Equip_1 to Equip_3 and
	/// OfferTimerOnPF. The three spells and three recipes are added first, and the equipment and
	/// spell book are each saved once afterward.
	/// </summary>
	public void GiveOfferReward() {
		PlayerManagerCM.instance.AddSpellToPlayer (this.Spell_1, 1, false);
		PlayerManagerCM.instance.AddSpellToPlayer (this.Spell_2, 1, false);
		PlayerManagerCM.instance.AddSpellToPlayer (this.Spell_3, 1, false);

		PlayerManagerCM.instance.AddRecipetoPlayer (this.Equip_1.Equip_ID, false);
		PlayerManagerCM.instance.AddRecipetoPlayer (this.Equip_2.Equip_ID, false);
		PlayerManagerCM.instance.AddRecipetoPlayer (this.Equip_3.Equip_ID, false);

		Currency.Gold.AddCurrency (GoldAmount, null);
		Currency.Coal.AddCurrency (CoalAmount, null);
		Currency.Iron.AddCurrency (IronAmount, null);
		Currency.Silver.AddCurrency (SilverAmount, null);
		Currency.Ruby.AddCurrency (RubyAmount, null);

		PlayerManagerCM.instance.SavePlayerEquipToPF ();
		PlayerManagerCM.instance.SavePlayerSpellBookToPF ();

		// Recipe and spell effects are queued as ITEM_COMMON and SPELL_COMMON whatever the offer's
		// tier; each carries its own equip ID or spell type.
		GUIManagerCM.instance.AddEffect (1, EncounterReward.REWARD_TYPE.ITEM_COMMON, PrefabManager.SPELL_TYPE.NONE, this.Equip_1.Equip_ID);
		GUIManagerCM.instance.AddEffect (1, EncounterReward.REWARD_TYPE.ITEM_COMMON, PrefabManager.SPELL_TYPE.NONE, this.Equip_2.Equip_ID);
		GUIManagerCM.instance.AddEffect (1, EncounterReward.REWARD_TYPE.ITEM_COMMON, PrefabManager.SPELL_TYPE.NONE, this.Equip_3.Equip_ID);

		GUIManagerCM.instance.AddEffect (1, EncounterReward.REWARD_TYPE.SPELL_COMMON, this.Spell_1, PrefabManager.EQUIP_ID.NONE);
		GUIManagerCM.instance.AddEffect (1, EncounterReward.REWARD_TYPE.SPELL_COMMON, this.Spell_2, PrefabManager.EQUIP_ID.NONE);
		GUIManagerCM.instance.AddEffect (1, EncounterReward.REWARD_TYPE.SPELL_COMMON, this.Spell_3, PrefabManager.EQUIP_ID.NONE);

		// Gold is always shown, even at zero; the other currencies are shown only when positive.
		GUIManagerCM.instance.AddEffect (GoldAmount, EncounterReward.REWARD_TYPE.VC_GOLD, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);

		if (CoalAmount > 0) {
			GUIManagerCM.instance.AddEffect (CoalAmount, EncounterReward.REWARD_TYPE.VC_COAL, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
		}

		if (IronAmount > 0) {
			GUIManagerCM.instance.AddEffect (IronAmount, EncounterReward.REWARD_TYPE.VC_IRON, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
		}

		if (SilverAmount > 0) {
			GUIManagerCM.instance.AddEffect (SilverAmount, EncounterReward.REWARD_TYPE.VC_SILVER, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
		}

		if (RubyAmount > 0) {
			GUIManagerCM.instance.AddEffect (RubyAmount, EncounterReward.REWARD_TYPE.VC_RUBY, PrefabManager.SPELL_TYPE.NONE, PrefabManager.EQUIP_ID.NONE);
		}
			
		GUIManagerCM.instance.ShowRewardsEffect ();

		// The timed offer is expired and the offer list saved before the offers are hidden.
		this.OfferTimerOnPF.ExpireNow ();
		LimitedOffers.SaveOffers ();

		SpecialOffersManager.instance.HideOffers ();
	}
}
