/*
 * Runs one spell button in combat. It keeps a cooldown timer that decides when the button can be
 * pressed, checks that the chosen target suits the spell, and sends the spell's effects as
 * commands. Start sets a 0.5 s lockout, reads token availability and schedules DecreseCooldown
 * every 0.05 s; that timer counts down only while SpellCastable is true, and RefreshAvailability
 * sets that flag from CombatManager's ready tokens. A click goes through ButtonClicked, which
 * checks CombatManager.SelectedCard against the two team lists and then either calls CastSpell or
 * spawns a prompt. ApplySpell turns SpellType into calls on PrefabManager.instance.MyHeroCard,
 * passing that card's netId as the caster and usually the selected card's netId as the target.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class HeroSpell : HeroSpellBase
{
    // --- Cooldown ---
    public const float baseCD = 0.5f;

    public HeroCard OwnerHero;
    /// <summary>
    /// Spell_Button, Progress_Image and CD_Text are dereferenced unconditionally by the
    /// Cooldown_Max setter, DecreseCooldown and RefreshAvailability. All three must be assigned
    /// before Start runs, or the first Cooldown_Max assignment throws.
    /// </summary>
    public Button Spell_Button;
    public Image Progress_Image;
    public Text CD_Text;

    private float cooldown_Max;
    /// <summary>
    /// Assigning this property does more than store the length. It restarts the countdown at the
    /// new maximum, disables the button and shows the countdown text. Both Start and
    /// RefreshAvailability rely on this to lock the button, and so does CastSpell for each spell in
    /// hand.
    /// </summary>
    public float Cooldown_Max
    {
        get
        {
            return this.cooldown_Max;
        }
        set
        {
            this.cooldown_Max = value;
            this.Cooldown = this.cooldown_Max;
            this.Spell_Button.interactable = false;
            this.CD_Text.gameObject.SetActive(true);
        }
    }

    private float cooldown;
    /// <summary>
    /// Remaining lockout in seconds, counted down by DecreseCooldown. Unlike Cooldown_Max, its
    /// setter has no UI side effects, so assigning it directly (as CastSpell does) changes the
    /// counter but leaves the button's interactable state alone.
    /// </summary>
    public float Cooldown
    {
        get
        {
            return this.cooldown;
        }
        set
        {
            this.cooldown = value;
        }
    }

    private bool spellCastable;
    /// <summary>
    /// Gates the countdown. While this is false, DecreseCooldown does nothing, so the button stays
    /// disabled with whatever fill it last had. RefreshAvailability is the only code here that
    /// changes it.
    /// </summary>
    public bool SpellCastable
    {
        get
        {
            return this.spellCastable;
        }
        set
        {
            this.spellCastable = value;
        }
    }

    /// <summary>
    /// The order matters here. Setting Cooldown_Max first locks the button and sets the counter,
    /// then RefreshAvailability decides whether the countdown may run. Only after that does the
    /// repeating timer start.
    /// </summary>
    void Start()
    {
        this.Cooldown_Max = baseCD;
        this.RefreshAvailability();
        // The method is found by its string name, so renaming DecreseCooldown without updating
        // this string leaves the timer calling nothing. The first call comes after 0.05 s, then
        // one every 0.05 s, matching the 0.05 subtracted per tick.
        InvokeRepeating("DecreseCooldown", 0.05f, 0.05f);
    }

    /// <summary>
    /// This is the timer tick, run by InvokeRepeating. When the counter is still positive, it shows
    /// the counter, subtracts 0.05 and updates the radial fill. When the counter has reached zero
    /// or below, it clamps it to 0, clears the fill, re-enables the button and hides the text.
    /// </summary>
    private void DecreseCooldown()
    {
        if (this.SpellCastable)
        {
            // The counter can drift slightly above or below zero because 0.05 is not exact in
            // float arithmetic. Either way, the button only unlocks on the first tick that sees a
            // value at or under zero, which is one tick after the last subtraction.
            if(this.Cooldown <= 0)
            {
                this.Cooldown = 0;
                this.Progress_Image.fillAmount = 0;
                this.Spell_Button.interactable = true;
                this.CD_Text.gameObject.SetActive(false);
            }
            else
            {
                // The text is written before the subtraction, so it shows the value the tick
                // started with. The "#" pattern prints it with no decimal places.
                this.CD_Text.text = this.Cooldown.ToString("#");
                this.Cooldown -= 0.05f;
                // The fill is the remaining fraction of the lockout. With Cooldown_Max 0.5, one
                // tick takes Cooldown from 0.5 to 0.45, giving a fill of 0.9. After five ticks it
                // is 0.25, giving a fill of 0.5.
                this.Progress_Image.fillAmount = this.Cooldown / this.Cooldown_Max;
                

            }
        }
    }

    /// <summary>
    /// Compares the spell's token requirement with CombatManager.instance.TokensReady and sets
    /// SpellCastable from the result. Start runs it once; the castable state only changes again
    /// when this method is called.
    /// </summary>
    public void RefreshAvailability()
    {
        // TokenReq is cast to int for the comparison. Equal counts pass: a requirement of 2 with 2
        // tokens ready makes the spell castable.
        if ((int)this.TokenReq <= CombatManager.instance.TokensReady)
        {
            this.SpellCastable = true;
        }
        else
        {
            this.SpellCastable = false;
            // Going through the Cooldown_Max setter restarts the counter at 0.5, disables the
            // button and shows the text. When tokens become sufficient again, the countdown
            // therefore resumes from a full lockout rather than unlocking at once.
            this.Cooldown_Max = baseCD;
            // A full fill marks the spell as unavailable. Because SpellCastable is now false,
            // DecreseCooldown leaves this fill untouched until the spell becomes castable again.
            this.Progress_Image.fillAmount = 1f;
        }
    }

    /// <summary>
    /// Checks whether CombatManager.SelectedCard is a valid target for this spell, using
    /// TargetNeeded, CastableOnEnemy and CastableOnFriend. If it is valid, it calls CastSpell;
    /// otherwise it calls ShowErrorMessage. It does not look at the cooldown itself; that is left
    /// to the button's interactable state.
    /// </summary>
    public void ButtonClicked()
    {

        bool friendly = false;
        bool enemy = false;

        // Membership in each team list decides the target's side. A selection found in neither
        // list leaves both flags false, which fails every targeted branch below.
        friendly = CombatManager.instance.GetTeamHeroScripts(true).Contains(CombatManager.instance.SelectedCard);
        enemy = CombatManager.instance.GetTeamHeroScripts(false).Contains(CombatManager.instance.SelectedCard);


        // For targeted spells, the selection must match the sides the spell allows. A spell
        // allowed on only one side also rejects a card found in both lists, because of the !enemy
        // and !friendly checks.
        if (this.TargetNeeded)
        {
            //Target Needed = TRUE

            if (this.CastableOnEnemy && this.CastableOnFriend)
            {
                // The spell is allowed on both sides, so any card found in either team list is
                // accepted.
                if (enemy || friendly)
                {
                    this.CastSpell();
                }
                else
                {
                    this.ShowErrorMessage();
                }
            }
            else if (this.CastableOnFriend)
            {
                // Friendly-only spells need a card from the player's own team list that is absent
                // from the enemy list.
                if (friendly && !enemy)
                {
                    this.CastSpell();
                }
                else
                {
                    this.ShowErrorMessage();
                }
            }
            else if (this.CastableOnEnemy)
            {
                // Enemy-only spells need a card from the enemy list that is absent from the
                // player's own team list.
                if (enemy && !friendly)
                {
                    this.CastSpell();
                }
                else
                {
                    this.ShowErrorMessage();
                }
            }
            else
            {
                // A targeted spell allowed on neither side never casts and always shows the
                // prompt.
                this.ShowErrorMessage();
            }

            
        }
        else
        {
            // Untargeted spells are cast only when both CastableOnEnemy and CastableOnFriend are
            // set. Any other combination shows the prompt, whatever is currently selected.
            if (this.CastableOnEnemy && this.CastableOnFriend)
            {
                this.CastSpell();
            }
            else
            {
                this.ShowErrorMessage();
            }
        }
    }

    /// <summary>
    /// Hands this spell to CombatManager to cast, then puts the spells in hand back on lockout.
    /// </summary>
    private void CastSpell()
    {
        // SelectedSpell is assigned first, so it already refers to this spell when
        // CombatManager.CastSpell runs.
        CombatManager.instance.SelectedSpell = this;
        CombatManager.instance.CastSpell();
        // This resets only this spell's counter, through the plain setter, so on its own it does
        // not disable the button.
        this.Cooldown = this.Cooldown_Max;
        // Each spell in PlayerSpellsOnHand goes through the Cooldown_Max setter. That gives each
        // one a fresh 0.5 s lockout with its button disabled and its text shown, so a cast locks
        // every spell in that list, not just the one clicked.
        foreach(var spell in CombatManager.instance.PlayerSpellsOnHand)
        {
            spell.Cooldown_Max = baseCD;
        }
    }

    /// <summary>
    /// Spawns a new ChooseTarget_Text_Prefab instance on each failed click. Nothing in this class
    /// removes it afterwards.
    /// </summary>
    private void ShowErrorMessage()
    {
        var text = Instantiate(PrefabManager.instance.ChooseTarget_Text_Prefab);
        // The instance is attached to the battle canvas so that it renders in the combat UI. The
        // single-argument SetParent keeps the object's world position.
        text.transform.SetParent(CombatManager.instance.BattleCanvas_GO.transform);
    }

    void Update()
    {

    }

    

    /// <summary>
    /// Carries out this spell's effects for the current SpellType. Each branch sends damage, heal,
    /// buff or defense commands through MyHeroCard, with MyHeroCard.netId as the source. A
    /// SpellType with no case here falls out of the switch and does nothing.
    /// </summary>
    public void ApplySpell()
    {
        switch (this.SpellType)
        {
            case (PrefabManager.SPELL_TYPE.HEAL):
            case (PrefabManager.SPELL_TYPE.HEAL_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.HEAL_RARE):
            case (PrefabManager.SPELL_TYPE.HEAL_EPIC):
            case (PrefabManager.SPELL_TYPE.HEAL_LEGENDARY):

                // Heals the selected card by TotalPower, tagged with this spell's own SpellFamily.
                PrefabManager.instance.MyHeroCard.CallCmdHeal(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily
                );
                break;



            //---/ Rejuvenation /---
            case (PrefabManager.SPELL_TYPE.REJUVENATION):
            case (PrefabManager.SPELL_TYPE.REJUVENATION_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.REJUVENATION_RARE):
            case (PrefabManager.SPELL_TYPE.REJUVENATION_EPIC):
            case (PrefabManager.SPELL_TYPE.REJUVENATION_LEGENDARY):
                // The heal is tagged with the REJUVENATION family whatever SpellFamily holds. The
                // buff that follows then uses SpellFamily together with BuffType.
                PrefabManager.instance.MyHeroCard.CallCmdHeal(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    PrefabManager.SPELL_FAMILY.REJUVENATION
                );

                // Every rejuvenation tier sends both a heal and a buff, in that order, to the same
                // selected card.
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    this.BuffType
                );

                break;





            //--- Fireball ---
            case (PrefabManager.SPELL_TYPE.FIREBALL):
            case (PrefabManager.SPELL_TYPE.FIREBALL_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.FIREBALL_RARE):
            case (PrefabManager.SPELL_TYPE.FIREBALL_EPIC):
            case (PrefabManager.SPELL_TYPE.FIREBALL_LEGENDARY):
                // Deals TotalPower to the selected card, then applies BuffType to that card with
                // the NONE spell family.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE
                );
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    PrefabManager.SPELL_FAMILY.NONE,
                    BuffType);
                break;



            //--- Axe Slam ---
            case (PrefabManager.SPELL_TYPE.PUNCH_PRIEST):
            case (PrefabManager.SPELL_TYPE.PUNCH):
            case (PrefabManager.SPELL_TYPE.PUNCH_MAGE):
                // These three types share one branch: plain TotalPower damage, always tagged with
                // the AXESLAM family rather than this spell's SpellFamily.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    PrefabManager.SPELL_FAMILY.AXESLAM,
                    HeroBuff.BUFF_FAMILY.NONE
                );
                break;

            case (PrefabManager.SPELL_TYPE.AXESLAM):
            case (PrefabManager.SPELL_TYPE.AXESLAM_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.AXESLAM_RARE):
            case (PrefabManager.SPELL_TYPE.AXESLAM_EPIC):
            case (PrefabManager.SPELL_TYPE.AXESLAM_LEGENDARY):
                // Damage goes up by half when the target has a BLEED buff, truncated to int. For
                // example, TotalPower 7 gives (int)10.5 = 10, and TotalPower 10 gives 15.
                if (CombatManager.instance.SelectedCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.BLEED))
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        (int)(this.TotalPower * 1.5f),
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                    );
                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                    );
                }
                break;





            //--- Taunt ---
            case (PrefabManager.SPELL_TYPE.TAUNT):
            case (PrefabManager.SPELL_TYPE.TAUNT_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.TAUNT_RARE):
            case (PrefabManager.SPELL_TYPE.TAUNT_EPIC):
            case (PrefabManager.SPELL_TYPE.TAUNT_LEGENDARY):
                // Taunt passes MyHeroCard's own netId as both source and target, so the buff lands
                // on the caster and the selected card is not used.
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.instance.MyHeroCard.netId,
                    this.SpellFamily,
                    this.BuffType
                );
                break;


            //--- Stonekskin ---
            case (PrefabManager.SPELL_TYPE.STONESKIN):
            case (PrefabManager.SPELL_TYPE.STONESKIN_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.STONESKIN_RARE):
            case (PrefabManager.SPELL_TYPE.STONESKIN_EPIC):
            case (PrefabManager.SPELL_TYPE.STONESKIN_LEGENDARY):
                // As with Taunt, the caster buffs itself with its own netId as the target.
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.instance.MyHeroCard.netId,
                    this.SpellFamily,
                    this.BuffType
                );
                break;


            case (PrefabManager.SPELL_TYPE.FIREBOLT):
            case (PrefabManager.SPELL_TYPE.FIREBOLT_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.FIREBOLT_RARE):
            case (PrefabManager.SPELL_TYPE.FIREBOLT_EPIC):
            case (PrefabManager.SPELL_TYPE.FIREBOLT_LEGENDARY):
                // Pure single-target damage of TotalPower with this spell's family, and no
                // follow-up buff.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE
                );
                break;



            //--- Corruption ---
            case (PrefabManager.SPELL_TYPE.CORRUPTION):
            case (PrefabManager.SPELL_TYPE.CORRUPTION_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.CORRUPTION_RARE):
            case (PrefabManager.SPELL_TYPE.CORRUPTION_EPIC):
            case (PrefabManager.SPELL_TYPE.CORRUPTION_LEGENDARY):
                // Sends no damage, only BuffType on the selected card with the NONE spell family.
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    PrefabManager.SPELL_FAMILY.NONE,
                    this.BuffType
                );
                break;




            //--- Rend ---
            case (PrefabManager.SPELL_TYPE.REND):
            case (PrefabManager.SPELL_TYPE.REND_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.REND_RARE):
            case (PrefabManager.SPELL_TYPE.REND_EPIC):
            case (PrefabManager.SPELL_TYPE.REND_LEGENDARY):
                // Damage is sent first, and its target netId is read from SelectedCard without a
                // null check.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE
                 );
                // The buff is sent only if SelectedCard is non-null at this point, after the
                // damage call has been made. Mortal Strike and Lay on Hands follow the same
                // pattern.
                if(CombatManager.instance.SelectedCard != null)
                {
                    PrefabManager.instance.MyHeroCard.CallCmdBuff(
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        PrefabManager.SPELL_FAMILY.NONE,
                        this.BuffType
                    );
                }
                
                break;


            //--- Last Stand ---
            case (PrefabManager.SPELL_TYPE.LAST_STAND):
            case (PrefabManager.SPELL_TYPE.LAST_STAND_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.LAST_STAND_RARE):
            case (PrefabManager.SPELL_TYPE.LAST_STAND_EPIC):
            case (PrefabManager.SPELL_TYPE.LAST_STAND_LEGENDARY):
                // Buffs the caster, then heals the caster by TotalPower with the HEAL family. Both
                // calls use MyHeroCard.netId as the target.
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.instance.MyHeroCard.netId,
                    this.SpellFamily,
                    this.BuffType
                );

                PrefabManager.instance.MyHeroCard.CallCmdHeal(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.SPELL_FAMILY.HEAL
                );
                break;



            //--- Rage Rush ---
            case (PrefabManager.SPELL_TYPE.RAGE_RUSH):
            case (PrefabManager.SPELL_TYPE.RAGE_RUSH_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.RAGE_RUSH_RARE):
            case (PrefabManager.SPELL_TYPE.RAGE_RUSH_EPIC):
            case (PrefabManager.SPELL_TYPE.RAGE_RUSH_LEGENDARY):
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    PrefabManager.SPELL_FAMILY.RAGE_RUSH,
                    HeroBuff.BUFF_FAMILY.NONE
                );
                // The self-heal is 15% of the caster's HealthMax, truncated to int and independent
                // of TotalPower. For example, HealthMax 120 heals 18, and HealthMax 110 gives
                // 16.5, which heals 16.
                PrefabManager.instance.MyHeroCard.CallCmdHeal(
                    (int)(PrefabManager.instance.MyHeroCard.HealthMax * 0.15f),
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.SPELL_FAMILY.HEAL
                );
                break;



            //--- Execute ---
            case (PrefabManager.SPELL_TYPE.EXECUTE):
            case (PrefabManager.SPELL_TYPE.EXECUTE_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.EXECUTE_RARE):
            case (PrefabManager.SPELL_TYPE.EXECUTE_EPIC):
            case (PrefabManager.SPELL_TYPE.EXECUTE_LEGENDARY):
                // Both values are cast to float first, so the ratio is fractional rather than
                // integer division. Health 30 of HealthMax 100 gives 0.3, where integer division
                // would give 0.
                float hpRelative = ((float)CombatManager.instance.SelectedCard.Health / (float)CombatManager.instance.SelectedCard.HealthMax);
                // Only a strict comparison gives normal damage. A target at exactly 40% (for
                // example 40/100) takes the tripled branch, as does anything lower. For example,
                // TotalPower 8 then deals 24.
                if (hpRelative > 0.4)
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE
                    );
                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower * 3,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE
                    );
                }
                break;




            case (PrefabManager.SPELL_TYPE.MORTAL_STRIKE):
            case (PrefabManager.SPELL_TYPE.MORTAL_STRIKE_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.MORTAL_STRIKE_RARE):
            case (PrefabManager.SPELL_TYPE.MORTAL_STRIKE_EPIC):
            case (PrefabManager.SPELL_TYPE.MORTAL_STRIKE_LEGENDARY):
                // Like Axe Slam, but the 1.5x bonus depends on a BURN buff on the target. For
                // example, TotalPower 9 gives (int)13.5 = 13.
                if (CombatManager.instance.SelectedCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.BURN))
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        (int)(this.TotalPower * 1.5f),
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                    );
                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                    );
                }


                // After the damage, BuffType is applied to the target with the NONE family, but
                // only if SelectedCard is still non-null.
                if(CombatManager.instance.SelectedCard != null)
                {
                    PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    PrefabManager.SPELL_FAMILY.NONE,
                    this.BuffType
                    );
                }
                break;





            // The legendary tier skips the selected card and uses CallCmdBuffAll with the flag set
            // to true, the same form used by Nether Surge and Fortitude.
            case (PrefabManager.SPELL_TYPE.SPELL_REFLECTION_LEGENDARY):
                PrefabManager.instance.MyHeroCard.CallCmdBuffAll(
                    PrefabManager.instance.MyHeroCard.netId,
                    this.SpellFamily,
                    this.BuffType,
                    true
                );
                break;

            // Rare and epic buff the selected card and then the caster. If the caster is itself
            // the selected card, it receives both buffs.
            case (PrefabManager.SPELL_TYPE.SPELL_REFLECTION_RARE):
            case (PrefabManager.SPELL_TYPE.SPELL_REFLECTION_EPIC):
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                   PrefabManager.instance.MyHeroCard.netId,
                   CombatManager.instance.SelectedCard.netId,
                   this.SpellFamily,
                   this.BuffType
               );
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.instance.MyHeroCard.netId,
                    this.SpellFamily, 
                    this.BuffType
                );
                break;

            // The lowest tiers buff only the selected card.
            case (PrefabManager.SPELL_TYPE.SPELL_REFLECTION):
            case (PrefabManager.SPELL_TYPE.SPELL_REFLECTION_UNCOMMON):
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                   PrefabManager.instance.MyHeroCard.netId,
                   CombatManager.instance.SelectedCard.netId,
                   this.SpellFamily,
                   this.BuffType
               );
                break;





            //--- Flamestrike ---
            case (PrefabManager.SPELL_TYPE.FLAMESTRIKE):
            case (PrefabManager.SPELL_TYPE.FLAMESTRIKE_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.FLAMESTRIKE_RARE):
            case (PrefabManager.SPELL_TYPE.FLAMESTRIKE_EPIC):
            case (PrefabManager.SPELL_TYPE.FLAMESTRIKE_LEGENDARY):
                // Damages through CallCmdTakeDamageToAll and then buffs through CallCmdBuffAll.
                // Both pass false as the last argument, whereas the heal-all and friendly buff-all
                // calls in this switch pass true.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamageToAll(
                    TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    false
                );

                // The area buff uses the NONE family, so only BuffType sets what is applied.
                PrefabManager.instance.MyHeroCard.CallCmdBuffAll(
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.SPELL_FAMILY.NONE,
                    BuffType,
                    false
                );
                break;






            //--- Arcane Barrage ---
            case (PrefabManager.SPELL_TYPE.ARCANE_BARRAGE):
            case (PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_UNCOMMON):
                // The SERENITY check is made on the caster, not the target. If the caster has it,
                // the power passed doubles; for example, TotalPower 12 becomes 24.
                if (PrefabManager.instance.MyHeroCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SERENITY))
                {
                    // ChainRandomEnemyTakeDamage is called directly rather than through a CallCmd
                    // wrapper. The fifth argument is 3 for these tiers.
                    PrefabManager.instance.MyHeroCard.ChainRandomEnemyTakeDamage(
                    TotalPower * 2,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    3,
                    false
                );
                }
                else
                {
                    PrefabManager.instance.MyHeroCard.ChainRandomEnemyTakeDamage(
                    TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    3,
                    false
                );
                }
                break;

            // Same as the lower tiers, except the fifth argument is raised to 4.
            case (PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_RARE):
            case (PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_EPIC):
                if (PrefabManager.instance.MyHeroCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SERENITY))
                {
                    PrefabManager.instance.MyHeroCard.ChainRandomEnemyTakeDamage(
                    TotalPower * 2,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    4,
                    false
                );
                }
                else
                {
                    PrefabManager.instance.MyHeroCard.ChainRandomEnemyTakeDamage(
                    TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    4,
                    false
                );
                }
                break;

            // The legendary tier passes 5 as the fifth argument, keeping the same SERENITY
            // doubling.
            case (PrefabManager.SPELL_TYPE.ARCANE_BARRAGE_LEGENDARY):
                if (PrefabManager.instance.MyHeroCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SERENITY))
                {
                    PrefabManager.instance.MyHeroCard.ChainRandomEnemyTakeDamage(
                    TotalPower * 2,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    5,
                    false
                );
                }
                else
                {
                    PrefabManager.instance.MyHeroCard.ChainRandomEnemyTakeDamage(
                    TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    5,
                    false
                );
                }
                break;



            //--- Frost Nova ---
            case (PrefabManager.SPELL_TYPE.FROST_NOVA):
            case (PrefabManager.SPELL_TYPE.FROST_NOVA_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.FROST_NOVA_RARE):
            case (PrefabManager.SPELL_TYPE.FROST_NOVA_EPIC):
            case (PrefabManager.SPELL_TYPE.FROST_NOVA_LEGENDARY):
                // Follows the same two-step pattern as Flamestrike: area damage, then an area buff
                // with the NONE family, both with the flag set to false.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamageToAll(
                    TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE,
                    false
                );
                PrefabManager.instance.MyHeroCard.CallCmdBuffAll(
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.SPELL_FAMILY.NONE,
                    BuffType, 
                    false
                );
                break;







            //--- Mana Shield ---
            case (PrefabManager.SPELL_TYPE.MANA_SHIELD):
            case (PrefabManager.SPELL_TYPE.MANA_SHIELD_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.MANA_SHIELD_RARE):
            case (PrefabManager.SPELL_TYPE.MANA_SHIELD_EPIC):
            case (PrefabManager.SPELL_TYPE.MANA_SHIELD_LEGENDARY):
                // Mana Shield and Molten Armor below both buff the caster, with its own netId as
                // the target.
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                   PrefabManager.instance.MyHeroCard.netId,
                   PrefabManager.instance.MyHeroCard.netId,
                   this.SpellFamily,
                   this.BuffType
               );
                break;




            //--- Molten Armor ---
            case (PrefabManager.SPELL_TYPE.MOLTEN_ARMOR):
            case (PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_RARE):
            case (PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_EPIC):
            case (PrefabManager.SPELL_TYPE.MOLTEN_ARMOR_LEGENDARY):
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                   PrefabManager.instance.MyHeroCard.netId,
                   PrefabManager.instance.MyHeroCard.netId,
                   this.SpellFamily,
                   this.BuffType
               );
                break;





            //--- Nether Surge ---
            case (PrefabManager.SPELL_TYPE.NETHER_SURGE):
            case (PrefabManager.SPELL_TYPE.NETHER_SURGE_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.NETHER_SURGE_RARE):
            case (PrefabManager.SPELL_TYPE.NETHER_SURGE_EPIC):
            case (PrefabManager.SPELL_TYPE.NETHER_SURGE_LEGENDARY):
                // Sends an area buff with this spell's family and the flag set to true, and does
                // not use the selected card.
                PrefabManager.instance.MyHeroCard.CallCmdBuffAll(
                    PrefabManager.instance.MyHeroCard.netId,
                    this.SpellFamily,
                    this.BuffType,
                    true
                );
                break;




            //--- Smite ---
            case (PrefabManager.SPELL_TYPE.SMITE):
            case (PrefabManager.SPELL_TYPE.SMITE_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.SMITE_RARE):
            case (PrefabManager.SPELL_TYPE.SMITE_EPIC):
            case (PrefabManager.SPELL_TYPE.SMITE_LEGENDARY):
                // Damages the selected card first, then heals one hero from the player's team,
                // chosen by the loop below.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    HeroBuff.BUFF_FAMILY.NONE
                 );

                // The pick is the hero with the highest HealthMax/Health ratio, which means the
                // lowest remaining health fraction. Starting the ratio at 0 means the first hero
                // with a positive ratio is taken before any comparison.
                HeroCard lowestHpHero = null;
                float ratio = 0f;

                foreach(var hero in CombatManager.instance.GetTeamHeroScripts(true))
                {
                    // For example, heroes at 50/100 (ratio 2) and 20/80 (ratio 4) lead to the
                    // second being picked. A hero with Health 0 gives a float ratio of +Infinity,
                    // so the first such hero wins and later ones cannot beat it.
                    if ((float)hero.HealthMax / (float)hero.Health > ratio)
                    {
                        ratio = ((float)hero.HealthMax / (float)hero.Health);
                        lowestHpHero = hero;
                    }
                }

                // The heal is half of TotalPower, truncated. For example, TotalPower 9 gives
                // (int)4.5 = 4.
                int newPower = (int)(this.TotalPower / 2f);

                PrefabManager.instance.MyHeroCard.CallCmdHeal(
                    newPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    lowestHpHero.netId,
                    PrefabManager.SPELL_FAMILY.HEAL 
                );


                break;






            //--- Mind Blast ---
            case (PrefabManager.SPELL_TYPE.MIND_BLAST):
                // Each Mind Blast tier has its own case so it can pass a different amount to
                // CallCmdTakeDefense: 1 for base, rising by one per tier to 5 for legendary. The
                // defense loss happens only when the target has SHADOW_PAIN.
                if (CombatManager.instance.SelectedCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SHADOW_PAIN))
                {
                    Debug.Log("Ok beru mu defense");
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                    // Runs after the damage call, and only in the SHADOW_PAIN branch. This is the
                    // only place the base tier sends a defense reduction.
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDefense(
                        1,
                        CombatManager.instance.SelectedCard.netId
                    );

                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                }
                break;

            // The uncommon tier matches the base case, except that it passes 2 to
            // CallCmdTakeDefense.
            case (PrefabManager.SPELL_TYPE.MIND_BLAST_UNCOMMON):
                if (CombatManager.instance.SelectedCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SHADOW_PAIN))
                {
                    Debug.Log("Ok beru mu defense");
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDefense(
                        2,
                        CombatManager.instance.SelectedCard.netId
                    );

                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                }
                break;

            // The rare tier passes 3, and the epic and legendary cases below pass 4 and 5. The
            // damage is the same TotalPower in every tier.
            case (PrefabManager.SPELL_TYPE.MIND_BLAST_RARE):
                if (CombatManager.instance.SelectedCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SHADOW_PAIN))
                {
                    Debug.Log("Ok beru mu defense");
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDefense(
                        3,
                        CombatManager.instance.SelectedCard.netId
                    );

                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                }
                break;

            case (PrefabManager.SPELL_TYPE.MIND_BLAST_EPIC):
                if (CombatManager.instance.SelectedCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SHADOW_PAIN))
                {
                    Debug.Log("Ok beru mu defense");
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDefense(
                        4,
                        CombatManager.instance.SelectedCard.netId
                    );

                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                }
                break;

            case (PrefabManager.SPELL_TYPE.MIND_BLAST_LEGENDARY):
                if (CombatManager.instance.SelectedCard.HasBuffFamily(HeroBuff.BUFF_FAMILY.SHADOW_PAIN))
                {
                    Debug.Log("Ok beru mu defense");
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDefense(
                        5,
                        CombatManager.instance.SelectedCard.netId
                    );

                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdTakeDamage(
                        this.TotalPower,
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        HeroBuff.BUFF_FAMILY.NONE
                     );
                }
                break;


            //--- Holy Nova ---
            case (PrefabManager.SPELL_TYPE.HOLY_NOVA):
            case (PrefabManager.SPELL_TYPE.HOLY_NOVA_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.HOLY_NOVA_RARE):
            case (PrefabManager.SPELL_TYPE.HOLY_NOVA_EPIC):
            case (PrefabManager.SPELL_TYPE.HOLY_NOVA_LEGENDARY):
                // Deals TotalPower as area damage tagged HOLY_NOVA, with the flag set to false. It
                // then heals by the same TotalPower through CallCmdHealAll with the HEAL family
                // and the flag set to true.
                PrefabManager.instance.MyHeroCard.CallCmdTakeDamageToAll(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.SPELL_FAMILY.HOLY_NOVA,
                    HeroBuff.BUFF_FAMILY.NONE,
                    false
                );
                PrefabManager.instance.MyHeroCard.CallCmdHealAll(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.SPELL_FAMILY.HEAL,
                    true
                );
                break;



            //--- Heal ---
            case (PrefabManager.SPELL_TYPE.MASS_HEAL):
            case (PrefabManager.SPELL_TYPE.MASS_HEAL_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.MASS_HEAL_RARE):
            case (PrefabManager.SPELL_TYPE.MASS_HEAL_EPIC):
            case (PrefabManager.SPELL_TYPE.MASS_HEAL_LEGENDARY):
                // Only an area heal of TotalPower, tagged with the MASS_HEAL family.
                PrefabManager.instance.MyHeroCard.CallCmdHealAll(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    PrefabManager.SPELL_FAMILY.MASS_HEAL,
                    true
                );
                break;




            //--- Serenity ---
            case (PrefabManager.SPELL_TYPE.SERENITY):
            case (PrefabManager.SPELL_TYPE.SERENITY_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.SERENITY_RARE):
            case (PrefabManager.SPELL_TYPE.SERENITY_EPIC):
            case (PrefabManager.SPELL_TYPE.SERENITY_LEGENDARY):
                // Serenity and Shadow Pain below both buff the selected card with this spell's
                // family. Their effects are read back in this switch: Arcane Barrage checks the
                // caster for SERENITY, and Mind Blast checks the target for SHADOW_PAIN.
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    this.BuffType
                );
                break;





            //--- Shadow Pain ---
            case (PrefabManager.SPELL_TYPE.SHADOW_PAIN):
            case (PrefabManager.SPELL_TYPE.SHADOW_PAIN_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.SHADOW_PAIN_RARE):
            case (PrefabManager.SPELL_TYPE.SHADOW_PAIN_EPIC):
            case (PrefabManager.SPELL_TYPE.SHADOW_PAIN_LEGENDARY):
                PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    this.BuffType
                );
                break;




            //--- Fortitude ---
            case (PrefabManager.SPELL_TYPE.FORTITUDE):
            case (PrefabManager.SPELL_TYPE.FORTITUDE_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.FORTITUDE_RARE):
            case (PrefabManager.SPELL_TYPE.FORTITUDE_EPIC):
            case (PrefabManager.SPELL_TYPE.FORTITUDE_LEGENDARY):
                // An area buff with this spell's family and the flag set to true, the same form as
                // Nether Surge.
                PrefabManager.instance.MyHeroCard.CallCmdBuffAll(
                    PrefabManager.instance.MyHeroCard.netId,
                    this.SpellFamily,
                    this.BuffType,
                    true
                );
                break;




            //--- Lay on Hands ---
            case (PrefabManager.SPELL_TYPE.LAY_ON_HANDS):
            case (PrefabManager.SPELL_TYPE.LAY_ON_HANDS_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.LAY_ON_HANDS_RARE):
            case (PrefabManager.SPELL_TYPE.LAY_ON_HANDS_EPIC):
            case (PrefabManager.SPELL_TYPE.LAY_ON_HANDS_LEGENDARY):
                // Heals the selected card by TotalPower, then buffs it with this spell's family,
                // if the selection is still non-null.
                PrefabManager.instance.MyHeroCard.CallCmdHeal(
                    this.TotalPower,
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily
                );

                if(CombatManager.instance.SelectedCard != null)
                {
                    PrefabManager.instance.MyHeroCard.CallCmdBuff(
                    PrefabManager.instance.MyHeroCard.netId,
                    CombatManager.instance.SelectedCard.netId,
                    this.SpellFamily,
                    this.BuffType
                    );
                }
                

                break;




            //--- Purify ---
            
            case (PrefabManager.SPELL_TYPE.PURIFY):
            case (PrefabManager.SPELL_TYPE.PURIFY_UNCOMMON):
            case (PrefabManager.SPELL_TYPE.PURIFY_RARE):
            case (PrefabManager.SPELL_TYPE.PURIFY_EPIC):
            case (PrefabManager.SPELL_TYPE.PURIFY_LEGENDARY):
                // The flag passed to CallCmdDestroyRandomBuff depends on the target's
                // relationship. It is false when GetHeroRelationship reports FRIENDLY_HERO and
                // true for any other relationship.
                if(CombatManager.instance.SelectedCard.GetHeroRelationship() == PrefabManager.HERO_RELATIONSHIP.FRIENDLY_HERO)
                {
                    PrefabManager.instance.MyHeroCard.CallCmdDestroyRandomBuff(
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        false
                    );
                }
                else
                {
                    PrefabManager.instance.MyHeroCard.CallCmdDestroyRandomBuff(
                        PrefabManager.instance.MyHeroCard.netId,
                        CombatManager.instance.SelectedCard.netId,
                        this.SpellFamily,
                        true
                    );
                }
                

                break;
        }
    }
}
