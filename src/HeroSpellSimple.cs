/*
 * Adds click handling to the spell button that depends on BUTTON_CONTEXT. A spellbook entry adds
 * one copy of itself to SpellManager's active spells and an active entry removes one; both mark
 * the spellbook dirty and play the same sound. The help button opens the description for the
 * SpellBookFamily two transforms up, and SetupQuantityFromPlayfab sets Quantity from the current
 * spellbook's stored props.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class HeroSpellSimple : HeroSpellBase
{
    public BUTTON_CONTEXT button_Context;

    #region get / set

    public BUTTON_CONTEXT Button_Context
    {
        set
        {
            button_Context = value;
        }
        get
        {
            return button_Context;
        }
    }

    #endregion

    public void HelpButtonClicked()
    {
        // Expects a SpellBookFamily component on the grandparent transform; the second argument is
        // passed as null.
        GUIManagerCM.instance.SpellDescription.ShowSpellDescription(this.gameObject.transform.parent.transform.parent.GetComponent<SpellBookFamily>(), null);
    }

    public void ButtonClicked()
    {
        if (button_Context == BUTTON_CONTEXT.SPELLBOOK_SPELL)
        {
            //Add to spell book list
            SpellManager.instance.AddSpellToActiveSpellsList(this, 1, false);
            SpellManager.instance.SpellbookIsDirty = true;

            AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.ADD_SPELLBOOK_SPELL);
        }
        else if (button_Context == BUTTON_CONTEXT.ACTIVE_SPELL)
        {
            //remove from activebook list
            SpellManager.instance.RemoveSpellToActiveSpellsList(this, 1);
            SpellManager.instance.SpellbookIsDirty = true;
            AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.ADD_SPELLBOOK_SPELL);
        }

    }

    void Update()
    {
    }

    public void SetupQuantityFromPlayfab()
    {
        // Index 1 of the returned list is the quantity. When there is no entry, Quantity becomes
        // -1, which the setter treats like an empty stack except that the icon stays opaque.
        List<ObscuredInt> StatsForSpell = PlayerManagerCM.instance.SpellBook_Current.GetPropsForItem((int)SpellType, 0);
        if (StatsForSpell != null)
        {
            Quantity = StatsForSpell[1];//second value is the quantity
        }
        else
        {
            Quantity = -1;
        }
    }

    //Codes for buttons behaviour:

    public enum BUTTON_CONTEXT
    {
        SPELLBOOK_SPELL,//can add a spell to active spells pool
        ACTIVE_SPELL//can remove a spell from the active spell list
    }

}
