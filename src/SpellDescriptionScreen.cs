/*
 * Fills a spell detail panel from one rarity slot of a SpellBookFamily, and lets the player step
 * between rarities, expand the description and evolve copies. ShowSpellDescription is the entry
 * point. It stores the family, the shown spell and its buff in fields that MoreButtonClicked,
 * EvolveButtonClicked and the rarity buttons read later, so it must run before any of them. The
 * rarity buttons move around a ring (Common, Uncommon, Rare, Epic, Legendary and back to Common)
 * by calling ShowSpellDescription again. That call recomputes which neighbours can be reached
 * through SetupWorseAndBetterButton.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class SpellDescriptionScreen : MonoBehaviour {

	/// <summary>
	/// True while the expanded description with the power breakdown is showing.
	/// ShowSpellDescription sets it back to false for every spell it shows.
	/// </summary>
	public bool isMoreButtonClicked = false;
	HeroSpellSimple spellDisplayed;
	SpellBookFamily spellbookspellDisplayed;
	/// <summary>
	/// Set only when the shown spell has a buff type other than NONE. MoreButtonClicked reads it
	/// only under that same condition.
	/// </summary>
	HeroBuff buffDisplayed;

	public GameObject MoreInfo_GO;

	public Text PowerBenefit_Text;
	public Text SpellDescription_Text;
	public Text SpellName_Text;
	public Text SpellMana_Text;
	public Image SpellSprite_Image;
	public GameObject BuffInfo_GO;
	public Text BuffName_Text;
	public Text BuffDescritpion_Text;
	public Button Evolve_Button;

	public Button BetterRarity_Button;
	public Button WorseRarity_Button;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// With no Spell argument the family's Common slot is shown, so a plain call always opens on
	/// Common.
	/// </summary>
	public void ShowSpellDescription(SpellBookFamily SpellbookSpell,HeroSpellSimple Spell = null)
	{
		spellbookspellDisplayed = SpellbookSpell;
		if (Spell == null)
			Spell = SpellbookSpell.Spell_Common;


		// Collapses the expanded view so that each newly shown spell starts in short form, in step
		// with isMoreButtonClicked.
		MoreInfo_GO.SetActive (false);
		isMoreButtonClicked = false;
		spellDisplayed = Spell;
		string desc = Spell.SpellDescription;

		SpellName_Text.color = PrefabManager.instance.GetColorByRarity (spellDisplayed.Rarity, false);
        // Must come after spellDisplayed is assigned, because it reads that spell's Rarity to
        // choose its neighbours.
        SetupWorseAndBetterButton();

		if (Spell.BuffType != HeroBuff.BUFF_TYPE.NONE) 
		{
			BuffInfo_GO.SetActive(true);
			HeroBuff buff = new HeroBuff();
			buffDisplayed = buff;

			// The buff's name, description and numbers are filled by FillDataFromGoogleFU from its
			// type alone, so the type must be set first.
			buff.NetworkBuffType = (int)Spell.BuffType;
			buff.FillDataFromGoogleFU();
			BuffName_Text.text = buff.BuffName;
			BuffDescritpion_Text.text = buff.BuffDesc;

			desc = desc.Replace("%B","<color=\"orange\">"+ buff.BuffName+"</color>");
			// Both values scale with equipment spell power and are truncated to int. For example,
			// Duration_Max 6, spell power 10 and DurationMultiplier 0.2 give 6 + 2 = 8.
			int Duration = buff.Duration_Max + (int)(EquipManager.instance.EquipmentStats.TotalSpellPower * buff.DurationMultiplier);
			int Power = buff.BasePower + (int)(EquipManager.instance.EquipmentStats.TotalSpellPower * buff.PowerMultiplier);


			Debug.Log( buff.BasePower+ " + " + EquipManager.instance.EquipmentStats.TotalSpellPower + " * " + buff.PowerMultiplier);
			Debug.Log ( Duration + " / " + buff.FrequencyMax + " * " + Power);
			// When duration and frequency differ, Power becomes the total over all ticks, using
			// integer division. For example, Duration 8, FrequencyMax 2 and Power 10 give 4 * 10 =
			// 40, while Duration 7 would give 3 * 10 = 30. A FrequencyMax of zero with a nonzero
			// Duration_Max throws here.
			if(buff.Duration_Max != buff.FrequencyMax)
			{
				Power = (Duration / buff.FrequencyMax) * Power;
			}
			else
			{
				Power = Power;
			}
			Debug.Log("BuffPowerTotal: " + Power);
			BuffDescritpion_Text.text = BuffDescritpion_Text.text.Replace("%N","<color=\"yellow\">"+ Power.ToString() +"</color>");
			BuffDescritpion_Text.text = BuffDescritpion_Text.text.Replace("%S","<color=\"yellow\">"+Duration.ToString()+"</color>");
			// Runs only after the buff's name and numbers have been copied into the texts and
			// fields above.
			Destroy(buff);
		}
		else
		{
			BuffInfo_GO.SetActive(false);
		}
		// Shows the multiplier as a percentage, so 0.25 is shown as 25%.
		PowerBenefit_Text.text = "<color=\"white\">" + (Spell.PowerMultiplier * 100) + "%</color>";
		desc = desc.Replace("%N","<color=\"yellow\">" + Spell.TotalPower + "</color>");

		SpellDescription_Text.text = desc;
		SpellName_Text.text = Spell.SpellName;
		SpellMana_Text.text = Spell.TokenReq.ToString();
		SpellSprite_Image.sprite = Spell.SpellImage.sprite;

		// Punch-type spells and Legendary spells cannot be evolved, so the button is hidden for
		// them.
		if ( Spell.SpellType == PrefabManager.SPELL_TYPE.PUNCH || Spell.SpellType == PrefabManager.SPELL_TYPE.PUNCH_MAGE ||
		    Spell.SpellType == PrefabManager.SPELL_TYPE.PUNCH_PRIEST || Spell.Rarity == PrefabManager.RARITY.LEGENDARY)
			Evolve_Button.gameObject.SetActive (false);
		else
			Evolve_Button.gameObject.SetActive (true);
		
		gameObject.SetActive (true);
	}

	/// <summary>
	/// Toggles between the short and expanded description. It relies on spellDisplayed and
	/// buffDisplayed having been set by ShowSpellDescription.
	/// </summary>
	public void MoreButtonClicked()
	{
		isMoreButtonClicked = !isMoreButtonClicked;
		// Always starts from the raw template, so the placeholders are replaced fresh rather than
		// added on top of the text already shown.
		string desc = spellDisplayed.SpellDescription;
		if (isMoreButtonClicked) 
		{
			// For example, TotalPower 30, BasePower 20 and AddedPowerByMultiplier 10.7 are shown
			// as 30(20+10), with the added part truncated to int.
			desc = desc.Replace("%N","<color=\"yellow\">" + spellDisplayed.TotalPower + "</color>"+
		                    "("+spellDisplayed.BasePower+"+"+"<color=\"orange\">"+((int)spellDisplayed.AddedPowerByMultiplier)+"</color>"+")");
			if(spellDisplayed.BuffType != HeroBuff.BUFF_TYPE.NONE)
				desc = desc.Replace("%B","<color=\"orange\">"+ buffDisplayed.BuffName+"</color>");
			MoreInfo_GO.SetActive(true);
		}
		else
		{
			desc = desc.Replace("%N","<color=\"yellow\">" + spellDisplayed.TotalPower + "</color>");
			if(spellDisplayed.BuffType != HeroBuff.BUFF_TYPE.NONE)
				desc = desc.Replace("%B","<color=\"orange\">"+ buffDisplayed.BuffName+"</color>");
			MoreInfo_GO.SetActive(false);
		}
		SpellDescription_Text.text = desc;

	}

	public void EvolveButtonClicked()
	{
		// Evolving needs at least 10 copies. The cast truncates a fractional Quantity before the
		// comparison.
		if( (int)(spellDisplayed.Quantity) >= 10)
			GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Evolve","Do you really want to transform "+10+" <color=\"orange\">" + SpellName_Text.text + "</color>"+" spells into spell of higher quality?" ,delegate(){EvolvePrompt(PromptPanel.PROMPT_BUTTON.OK);},delegate(){EvolvePrompt(PromptPanel.PROMPT_BUTTON.CANCEL);});
		else
			GUIManagerCM.instance.ShowGameMessage(true,"To level up your spell you need at least 10 spells of the same quality in your spellbook!");
	}

	/// <summary>
	/// Called by the prompt's OK and Cancel delegates built in EvolveButtonClicked.
	/// </summary>
	void EvolvePrompt(PromptPanel.PROMPT_BUTTON buttonType)
	{
		switch(buttonType)
		{
		case PromptPanel.PROMPT_BUTTON.OK:
			this.gameObject.SetActive(false);
			Debug.Log("OK");
			// Removes 10 copies of the current spell type, grants one spell of a better rarity,
			// then reinitialises SpellManager so that the changed counts are picked up. The panel
			// is hidden first, so the stale spell is not left on screen.
			PlayerManagerCM.instance.RemoveSpellFromPlayer(spellDisplayed.SpellType,10);
			SpellManager.instance.GiveBetterRaritySpell(spellDisplayed.SpellType,1);
			SpellManager.instance.InitSpellManager();
			break;
		case PromptPanel.PROMPT_BUTTON.CANCEL:
			Debug.Log("CANCEL");
			break;
		}
		// The prompt is closed whichever button was pressed.
		GUIManagerCM.instance.PromptWindow.gameObject.SetActive (false);


	}



	/// <summary>
	/// Steps one place down the rarity ring, where Common wraps to Legendary.
	/// </summary>
	public void WorseRarityButtonClicked()
	{
		BetterRarity_Button.interactable = true;
		WorseRarity_Button.interactable = true;
        // The interactable values set in these cases are recomputed by SetupWorseAndBetterButton
        // inside ShowSpellDescription, for the rarity that has just been shown.
        switch (spellDisplayed.Rarity)
		{
		case PrefabManager.RARITY.COMMON:
			if(spellbookspellDisplayed.Spell_Epic.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			ShowSpellDescription(spellbookspellDisplayed,spellbookspellDisplayed.Spell_Legendary);
			break;
        case PrefabManager.RARITY.UNCOMMON:
            if (spellbookspellDisplayed.Spell_Legendary.SpellType == PrefabManager.SPELL_TYPE.NONE)
                WorseRarity_Button.interactable = false;
            ShowSpellDescription(spellbookspellDisplayed, spellbookspellDisplayed.Spell_Common);
			break;
        case PrefabManager.RARITY.RARE:
            if (spellbookspellDisplayed.Spell_Common.SpellType == PrefabManager.SPELL_TYPE.NONE)
                WorseRarity_Button.interactable = false;
            ShowSpellDescription(spellbookspellDisplayed, spellbookspellDisplayed.Spell_Uncommon);
			break;
		case PrefabManager.RARITY.EPIC:
			if(spellbookspellDisplayed.Spell_Uncommon.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			ShowSpellDescription(spellbookspellDisplayed,spellbookspellDisplayed.Spell_Rare);
			break;
		case PrefabManager.RARITY.LEGENDARY: 
			if(spellbookspellDisplayed.Spell_Rare.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			ShowSpellDescription(spellbookspellDisplayed,spellbookspellDisplayed.Spell_Epic);
			break;
		}
	}

	/// <summary>
	/// Steps one place up the rarity ring, where Legendary wraps to Common.
	/// </summary>
	public void BetterRarityButtonClicked()
	{
		BetterRarity_Button.interactable = true;
		WorseRarity_Button.interactable = true;
        switch (spellDisplayed.Rarity)
		{
		case PrefabManager.RARITY.COMMON:
			if(spellbookspellDisplayed.Spell_Rare.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			ShowSpellDescription(spellbookspellDisplayed,spellbookspellDisplayed.Spell_Uncommon);
			break;
        case PrefabManager.RARITY.UNCOMMON:
            if (spellbookspellDisplayed.Spell_Epic.SpellType == PrefabManager.SPELL_TYPE.NONE)
                BetterRarity_Button.interactable = false;
            ShowSpellDescription(spellbookspellDisplayed, spellbookspellDisplayed.Spell_Rare);
			break;
        case PrefabManager.RARITY.RARE:
            if (spellbookspellDisplayed.Spell_Legendary.SpellType == PrefabManager.SPELL_TYPE.NONE)
                BetterRarity_Button.interactable = false;
            ShowSpellDescription(spellbookspellDisplayed, spellbookspellDisplayed.Spell_Epic);
			break;
		case PrefabManager.RARITY.EPIC:
			if(spellbookspellDisplayed.Spell_Common.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			ShowSpellDescription(spellbookspellDisplayed,spellbookspellDisplayed.Spell_Legendary);
			break;
		case PrefabManager.RARITY.LEGENDARY: 
			if(spellbookspellDisplayed.Spell_Uncommon.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			ShowSpellDescription(spellbookspellDisplayed,spellbookspellDisplayed.Spell_Common);
			break;
		}
	}

	/// <summary>
	/// Enables both buttons, then disables one when the slot it would move to has SpellType NONE.
	/// Up from Common is Uncommon and down from Common is Legendary; up from Legendary is Common.
	/// </summary>
	public void SetupWorseAndBetterButton()
	{
		BetterRarity_Button.interactable = true;
		WorseRarity_Button.interactable = true;
		switch (spellDisplayed.Rarity)
		{
        case PrefabManager.RARITY.COMMON:
			if(spellbookspellDisplayed.Spell_Uncommon.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			if(spellbookspellDisplayed.Spell_Legendary.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			break;
		case PrefabManager.RARITY.UNCOMMON:
			if(spellbookspellDisplayed.Spell_Rare.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			if(spellbookspellDisplayed.Spell_Common.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			break;
		case PrefabManager.RARITY.RARE:
			if(spellbookspellDisplayed.Spell_Epic.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			if(spellbookspellDisplayed.Spell_Uncommon.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			break;
		case PrefabManager.RARITY.EPIC:
			if(spellbookspellDisplayed.Spell_Legendary.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			if(spellbookspellDisplayed.Spell_Rare.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			break;
		case PrefabManager.RARITY.LEGENDARY: 
			if(spellbookspellDisplayed.Spell_Common.SpellType == PrefabManager.SPELL_TYPE.NONE)
				BetterRarity_Button.interactable = false;
			if(spellbookspellDisplayed.Spell_Epic.SpellType == PrefabManager.SPELL_TYPE.NONE)
				WorseRarity_Button.interactable = false;
			break;
}
}


}
