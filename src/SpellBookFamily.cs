/*
 * Fills one spell family's spellbook row, which has five rarity slots. The common slot takes one
 * of two paths. If the player owns the spell, it is shown and registered. If not, it becomes a
 * kill task that unlocks learning once done. The higher slots are filled only when the player owns
 * them. Filled slots are added to SpellManager.SpellBookSpells. LearnSpellClicked grants the spell
 * saved during SetupSpells, so it relies on SetupSpells having taken the unowned-common path
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpellBookFamily : MonoBehaviour {
    public Objective Task_Objective;
    public GameObject TaskList_GO;
    public GameObject Objective_GO;
    public GameObject UnlockSpell_GO;
    public Button Help_Button;
    public Button LearnSpell_Button;

    public HeroSpellSimple Spell_Common;
    public HeroSpellSimple Spell_Uncommon;
    public HeroSpellSimple Spell_Rare;
    public HeroSpellSimple Spell_Epic;
    public HeroSpellSimple Spell_Legendary;
    public Text SpellName_Text;

    /// <summary>
    /// Set only on the unowned-common path. Otherwise it keeps whatever value it already had.
    /// </summary>
    PrefabManager.SPELL_TYPE spellToAddWhenLearned;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void SetupSpells( PrefabManager.SPELL_TYPE _spell_Common, PrefabManager.SPELL_TYPE _spell_Uncommon,
                             PrefabManager.SPELL_TYPE _spell_Rare, PrefabManager.SPELL_TYPE _spell_Epic,
                             PrefabManager.SPELL_TYPE _spell_Legendary) {
        // SPELLS
        if(_spell_Common != PrefabManager.SPELL_TYPE.NONE) {
            // Owned path: binds the slot to the spell, loads its quantity and hero class, and
            // registers it with the spellbook list.
            if (SpellManager.instance.IsSpellInPlayersSpellbook(_spell_Common)) {
                Spell_Common.SpellType = _spell_Common;
                Spell_Common.SetupQuantityFromPlayfab();
                Spell_Common.HeroClass = PlayerManagerCM.instance.HeroType;
                Spell_Common.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.SPELLBOOK_SPELL;
                SpellManager.instance.SpellBookSpells.Add(Spell_Common);

                Help_Button.gameObject.SetActive(true);
                SpellName_Text.text = Spell_Common.SpellName;
            } else {
                // A HeroSpellBarebone supplies the name and task data for a spell the player
                // doesn't own, without filling a slot.
                var hsb = new HeroSpellBarebone();
                hsb.SpellType = _spell_Common;
                spellToAddWhenLearned = _spell_Common;

                SpellName_Text.text = hsb.SpellName;
                TaskList_GO.SetActive(true);
                Help_Button.gameObject.SetActive(false);
                
                // The task needs KillCountTask kills of HeroTypeTask enemies. Setup must run
                // before IsTaskDone is checked.
                Task_Objective.EnemyType = hsb.HeroTypeTask;
                Task_Objective.KillCountMax = hsb.KillCountTask;
                Task_Objective.Setup();
                // Exactly one of the unlock control and the objective display ends up active,
                // chosen by whether the task is done.
                if (Task_Objective.IsTaskDone()) {
                    UnlockSpell_GO.SetActive(true);
                    Objective_GO.SetActive(false);
                } else {
                    Objective_GO.SetActive(true);
                    UnlockSpell_GO.SetActive(false);
                }
            }
        }

        // Higher-rarity slots have no task path. A NONE or unowned spell leaves the slot as it
        // was.
        if (_spell_Uncommon != PrefabManager.SPELL_TYPE.NONE && SpellManager.instance.IsSpellInPlayersSpellbook(_spell_Uncommon)) {
            Spell_Uncommon.SpellType = _spell_Uncommon;
            Spell_Uncommon.SetupQuantityFromPlayfab();
            Spell_Uncommon.HeroClass = PlayerManagerCM.instance.HeroType;
            Spell_Uncommon.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.SPELLBOOK_SPELL;
            SpellManager.instance.SpellBookSpells.Add(Spell_Uncommon);
        }
        if (_spell_Rare != PrefabManager.SPELL_TYPE.NONE && SpellManager.instance.IsSpellInPlayersSpellbook(_spell_Rare)) {
            Spell_Rare.SpellType = _spell_Rare;
            Spell_Rare.SetupQuantityFromPlayfab();
            Spell_Rare.HeroClass = PlayerManagerCM.instance.HeroType;
            Spell_Rare.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.SPELLBOOK_SPELL;
            SpellManager.instance.SpellBookSpells.Add(Spell_Rare);
        }
        if (_spell_Epic != PrefabManager.SPELL_TYPE.NONE && SpellManager.instance.IsSpellInPlayersSpellbook(_spell_Epic)) {
            Spell_Epic.SpellType = _spell_Epic;
            Spell_Epic.SetupQuantityFromPlayfab();
            Spell_Epic.HeroClass = PlayerManagerCM.instance.HeroType;
            Spell_Epic.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.SPELLBOOK_SPELL;
            SpellManager.instance.SpellBookSpells.Add(Spell_Epic);
        }
        if (_spell_Legendary != PrefabManager.SPELL_TYPE.NONE && SpellManager.instance.IsSpellInPlayersSpellbook(_spell_Legendary)) {
            Spell_Legendary.SpellType = _spell_Legendary;
            Spell_Legendary.SetupQuantityFromPlayfab();
            Spell_Legendary.HeroClass = PlayerManagerCM.instance.HeroType;
            Spell_Legendary.Button_Context = HeroSpellSimple.BUTTON_CONTEXT.SPELLBOOK_SPELL;
            SpellManager.instance.SpellBookSpells.Add(Spell_Legendary);
        }

        // This runs after the registration above. It hides the four higher slots whenever the
        // common spell is a punch variant, even if they were filled.
        if (_spell_Common == PrefabManager.SPELL_TYPE.PUNCH || _spell_Common == PrefabManager.SPELL_TYPE.PUNCH_MAGE || _spell_Common == PrefabManager.SPELL_TYPE.PUNCH_PRIEST)
        {
            Spell_Uncommon.gameObject.SetActive(false);
            Spell_Rare.gameObject.SetActive(false);
            Spell_Epic.gameObject.SetActive(false);
            Spell_Legendary.gameObject.SetActive(false);
        }
    }

    public void LearnSpellClicked() {
        // Grants one copy of the saved spell, then shows a single-spell reward effect of the
        // common type.
        PlayerManagerCM.instance.AddSpellToPlayer(spellToAddWhenLearned, 1, true);
        GUIManagerCM.instance.AddEffect(1, EncounterReward.REWARD_TYPE.SPELL_COMMON, spellToAddWhenLearned, PrefabManager.EQUIP_ID.NONE);
        GUIManagerCM.instance.ShowRewardsEffect();

        // Reinitializes the spell manager so the spellbook is rebuilt with the newly owned spell.
        SpellManager.instance.InitSpellManager();
    }
}
