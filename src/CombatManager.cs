/*
 * Runs one battle screen: it spends and refills mana tokens, draws spells into the hand on a
 * timer, casts the selected spell, spawns effects and floating damage numbers, and handles hero
 * deaths, stage progress and the end of a battle. StartBattle fills the token bank and hand slots
 * and starts the draw timer. CastSpell and SpellDrawTimerExpired then change the token and spell
 * lists. CardDead prunes the two team lists that GetTeamHeroScripts and AutoTargetNewTarget read,
 * and EndBattle with ClearSpellsAndManaPanel tears that state down. Shared state lives in public
 * lists on a lazily found singleton, reached through the instance property.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;
using UnityEngine.Events;

/// <summary>
/// Scene component whose public lists hold the battle's live state; other code reads and changes
/// them directly, so removing or reordering entries here affects targeting, team checks and the
/// token display.
/// </summary>
public class CombatManager : MonoBehaviour {



    public GameObject EmojiPanel_GO;
    public DeathPanel DeathWindow;
    public int NumberOfReadyPlayers_Joined = 0;
    public int NumberOfReadyPlayers_Ready = 0;
    public LevelProgress LevelProgress;
    public SpellDrawTimer SpellDrawTimer;
    public GameObject BattleCanvas_GO;
    /// <summary>
    /// Placeholder objects shown in the token panel for spent tokens. CastSpell adds one per token
    /// spent and AddTokenToBank removes the oldest, so tokens plus placeholders keep the panel's
    /// slot count steady.
    /// </summary>
    public List<GameObject> TokenPanelPlaces;
    public RectTransform TokenPanel_GO;
    public RectTransform TokenPanel_BackImage_GO;
    public Text TokenAmount_Text;
    public GameObject SpellPanel_GO;
    public GameObject SpellPanelPlaces_GO;
    public GameObject HeroesPanel_Player_GO;
    public GameObject HeroesPanel_Enemy_GO;
    public GameObject Card_Select_Marker_GO;
    public GameObject BloodEffect_GO;
    /// <summary>
    /// Backing count of tokens usable for casting; change it only through TokensReady so that the
    /// on-screen number follows it.
    /// </summary>
    private int tokensReady = 0;
    /// <summary>
    /// Setting this writes the new count to TokenAmount_Text at once, so a value of 3 shows "3".
    /// Writing tokensReady directly would leave the label stale.
    /// </summary>
    public int TokensReady
    {
        get { return tokensReady; }
        set
        {
            tokensReady = value;
            TokenAmount_Text.text = (tokensReady).ToString();
        }
    }

    public List<HeroStatus> ListOfAllHeroStatuses = new List<HeroStatus>();
    /// <summary>
    /// Cards owned by TEAM_1. CardDead removes them from here, and AutoTargetNewTarget picks
    /// targets only from this list.
    /// </summary>
    public List<HeroCard> HeroCards_TeamTop_Script = new List<HeroCard>();
    /// <summary>
    /// Cards owned by TEAM_2. GetTeamHeroScripts treats this as the friendly list when the local
    /// hero card belongs to TEAM_2.
    /// </summary>
    public List<HeroCard> HeroCards_TeamBottom_Script = new List<HeroCard>();
    /// <summary>
    /// Spell objects currently in the hand. CastSpell removes the cast one, and
    /// SpellDrawTimerExpired compares this count with the hand size to decide when to stop drawing.
    /// </summary>
    public List<HeroSpell> PlayerSpellsOnHand = new List<HeroSpell>();
    /// <summary>
    /// Draw pile of spell types. SpellDrawTimerExpired takes one random entry out per tick, so each
    /// type is drawn at most as often as it appears here.
    /// </summary>
    public List<PrefabManager.SPELL_TYPE> RemainingPlayerSpells = new List<PrefabManager.SPELL_TYPE>();
    public List<PrefabManager.SPELL_TYPE> AllPlayerSpellsInDeck = new List<PrefabManager.SPELL_TYPE>();
    /// <summary>
    /// Tokens currently in the panel, oldest first. CastSpell spends from index 0 upward, and
    /// AddTokenToBank caps the length at the local hero's ManaMax.
    /// </summary>
    public List<Token> TokenBank = new List<Token>();

    /// <summary>
    /// Read by CardDead, which retargets when the selected card dies; CastSpell relies on
    /// SelectedSpell being set before it runs.
    /// </summary>
    public HeroCard SelectedCard;
    public HeroSpell SelectedSpell;

    /// <summary>
    /// Cached singleton reference, filled on the first read of instance.
    /// </summary>
    private static CombatManager _instance;
    /// <summary>
    /// Lazy lookup: the first read searches the scene with FindObjectOfType and caches the result,
    /// and later reads return the cache. If no CombatManager exists the result is null, and the
    /// search runs again on the next read.
    /// </summary>
    public static CombatManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<CombatManager>();
            }
            return _instance;
        }
    }

    // Use this for initialization
    void Start () {
		
	}

    /// <summary>
    /// Asks for confirmation first. EndBattle(false) runs only from the confirm callback, and the
    /// null argument leaves the other choice with no action.
    /// </summary>
    public void SurrenderClicked()
    {
        GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Flee", "Do you really want to surrender?", () => {
            EndBattle(false);
        }, null);
    }
   

    /// <summary>
    /// Adds one blue token unless the bank already holds ManaMax tokens, in which case the call
    /// does nothing. startCountingImmidetly chooses whether the token's countdown starts now or is
    /// left for a later StartTokenCountDown call.
    /// </summary>
    public void AddTokenToBank(bool startCountingImmidetly = true, bool isMotherToken = true)
    {
        if (TokenBank.Count < PrefabManager.instance.MyHeroCard.ManaMax)
        {
            GameObject token_GO = Instantiate(PrefabManager.instance.TokenPrefab);
            Token token = token_GO.GetComponent<Token>();
            token.TokenType = PrefabManager.TOKEN_TYPE.BLUE;
            token.IsMotherToken = isMotherToken;
            // SetParent keeps the world transform by default, which can leave an odd scale under
            // the panel, so the scale is reset to 1 right after.
            token_GO.transform.SetParent(TokenPanel_GO.transform);
            token_GO.transform.localScale = new Vector3(1f, 1f, 1f);
            TokenBank.Add(token);
            if (startCountingImmidetly)
                token.StartTokenCountDown();
            TokenAmount_Text.text = (TokenBank.Count - 1).ToString();
            //DestroyToken empty token place
            if (TokenPanelPlaces.Count > 0)
            {
                // The new token takes the slot of the oldest placeholder. For example, with 2
                // tokens and 3 placeholders, adding a token gives 3 tokens and 2 placeholders,
                // keeping 5 slots. The Count check avoids indexing an empty list, as at the start
                // of a battle.
                GameObject goToDestroy = TokenPanelPlaces[0];
                TokenPanelPlaces.Remove(goToDestroy);
                Destroy(goToDestroy);
            }
            // Moving each remaining placeholder to the end of the sibling order puts it after the
            // freshly added token, so live tokens come first and empty slots last.
            foreach (GameObject t in TokenPanelPlaces)
                t.transform.SetAsLastSibling();
        }
    }

    /// <summary>
    /// Resets hand and mana state. The lists are emptied before the panels' children are destroyed,
    /// so nothing here keeps references to objects that Unity's Destroy removes at the end of the
    /// frame. AllPlayerSpellsInDeck is left as it is. The draw timer is stopped last so no spell is
    /// drawn into the emptied hand.
    /// </summary>
    public void ClearSpellsAndManaPanel()
    {
        //Destroy all tokens and empty spots
        TokenBank.Clear();
        TokenPanelPlaces.Clear();
        //Destroy all spells and empty spots
        PlayerSpellsOnHand.Clear();
        RemainingPlayerSpells.Clear();
        PrefabManager.instance.DestroyAllChildren(SpellPanel_GO.transform);
        PrefabManager.instance.DestroyAllChildren(TokenPanel_GO.transform);
        PrefabManager.instance.DestroyAllChildren(SpellPanelPlaces_GO.transform);
        SpellDrawTimer.StopTimer();
    }

    /// <summary>
    /// Ends the battle for the local player, whether it was won, lost or fled through
    /// SurrenderClicked. Victory or defeat effects and their audio cues play only outside
    /// multiplayer. Every path empties the team lists, disconnects this client, destroys its
    /// HeroStatus object and clears the spell and mana panels.
    /// </summary>
    public void EndBattle(bool isVictorious)
    {
        AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.MUSIC_MAINMENU);

        // The lists are emptied first so that targeting and team checks see no heroes while the
        // rest of the teardown runs.
        HeroCards_TeamTop_Script.Clear();
        HeroCards_TeamBottom_Script.Clear();

        if (!PlayerManagerCM.instance.IsPlayingMultiplayerGame)
        {
            if (isVictorious)
            {
                AudioManager.instance.SetLow();
                GUIManagerCM.instance.ShowVictoryEffect(true);
            }
            else
            {
                AudioManager.instance.SetDeath();
                GUIManagerCM.instance.ShowVictoryEffect(false);
            }
        }
        if (PrefabManager.instance.MyHeroStatus.isServer)
        {
            MultiplayerManager.instance.DisconnectSelfFromServer();
        }
        else
        {
            MultiplayerManager.instance.DisconnectSelfFromServer();
        }
        if (PrefabManager.instance.MyHeroStatus != null)
        {
            Destroy(PrefabManager.instance.MyHeroStatus.gameObject);
        }

        // Runs last, so the draw timer stops and no token or spell objects remain after the
        // battle.
        ClearSpellsAndManaPanel();
    }

    /// <summary>
    /// Picks a new enemy target for the local hero from HeroCards_TeamTop_Script. A card with a
    /// TAUNT buff wins, and if several have one, the loop keeps the last in list order. Without a
    /// taunt the first card is chosen, and an empty list leaves the selection unchanged.
    /// </summary>
    public void AutoTargetNewTarget()
    {
        HeroCard newTaunt = null;
        foreach (HeroCard h in HeroCards_TeamTop_Script)
        {
            if (h.HasBuffFamily(HeroBuff.BUFF_FAMILY.TAUNT))
                newTaunt = h;
        }

        Debug.Log("*******LIST OF ENEMY HEROES*******");
        foreach (HeroCard h in HeroCards_TeamTop_Script)
        {
            Debug.Log(h.Hero_Name);
        }
        Debug.Log("**************");
        // CancelSelection runs before SetSelection so the old target is released before the new
        // one is marked.
        if (newTaunt != null)
        {
            if (newTaunt != null)
            {
                Debug.Log("Nekdo ma taut, vybiram: " + newTaunt.Hero_Name);
                PrefabManager.instance.MyHeroCard.CancelSelection();
                PrefabManager.instance.MyHeroCard.SetSelection(newTaunt);
            }
        }
        else
        {
            // Both checks are needed. The list may be empty after the last enemy dies, and a
            // destroyed card compares equal to null in Unity.
            if (HeroCards_TeamTop_Script.Count != 0)
            {
                if (HeroCards_TeamTop_Script[0] != null)
                {
                    Debug.Log("Nikdo nema taut, vybiram 1. enemyho : " + HeroCards_TeamTop_Script[0].Hero_Name);
                    if (PrefabManager.instance.MyHeroCard != null)
                    {
                        PrefabManager.instance.MyHeroCard.CancelSelection();
                        PrefabManager.instance.MyHeroCard.SetSelection(HeroCards_TeamTop_Script[0]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles one hero's death. It marks the card dead, drops it from its team list and retargets
    /// if it was selected. It then shows the death window or disables the card's button, and
    /// finally checks for a wiped friendly team and a cleared enemy team.
    /// </summary>
    public void CardDead(HeroCard deadCard)
    {
        // The relationship is read before the card is changed, so the branch below sees it as it
        // was at the moment of death.
        PrefabManager.HERO_RELATIONSHIP rel = deadCard.GetHeroRelationship();
        deadCard.IsDead = true;
        // Removal comes before the retargeting below; otherwise AutoTargetNewTarget could pick the
        // dead card again as the first or taunting enemy.
        if (deadCard.Owner == PrefabManager.TEAM_OWNER.TEAM_1)
            HeroCards_TeamTop_Script.Remove(deadCard);

        if (deadCard.Owner == PrefabManager.TEAM_OWNER.TEAM_2)
            HeroCards_TeamBottom_Script.Remove(deadCard);
        Debug.Log("Ok? : " + (instance.SelectedCard == deadCard));
        if (instance.SelectedCard == deadCard)
            instance.AutoTargetNewTarget();

        // hasAuthority is true for the card this client controls, and its death opens DeathWindow
        // only outside multiplayer.
        if (deadCard.hasAuthority)
        {
            if (!PlayerManagerCM.instance.IsPlayingMultiplayerGame)
                DeathWindow.ShowPanel();
        }
        else
        {
            // Only enemy heroes and friendly minions get their select button disabled. In
            // multiplayer their hero type is also added to UtilsManager's killed-enemy list.
            if (rel == PrefabManager.HERO_RELATIONSHIP.ENEMY_HERO || rel == PrefabManager.HERO_RELATIONSHIP.FRIENDLY_MINION)
            {
                deadCard.Select_Button.interactable = false;
                if (PlayerManagerCM.instance.IsPlayingMultiplayerGame)
                {
                    Debug.Log("Pridavam : " + ((PrefabManager.HERO_TYPE)deadCard.HeroType).ToString() + " do listu zabitych enemy v MP");
                    UtilsManager.instance.EnemyList_MultiplayerKilled.Add((PrefabManager.HERO_TYPE)deadCard.HeroType);
                }
            }
        }

        // Dead cards have already been removed from the lists, so this loop sees only survivors,
        // and an empty friendly list leaves allTeamDead true. For example, with two friendly
        // heroes where one died earlier and this one dies now, the list is empty and the flag
        // stays true.
        bool allTeamDead = true;
        foreach (HeroCard h in GetTeamHeroScripts(true))
        {
            if (!h.IsDead)
                allTeamDead = false;
        }

        // The multiplayer defeat is raised only where the local hero card runs on the server, by
        // calling CallRpcGameOver(false) once no friendly card is left alive.
        if (PrefabManager.instance.MyHeroCard.isServer)
        {
            if (allTeamDead && PlayerManagerCM.instance.IsPlayingMultiplayerGame)
            {
                Debug.Log("Posilam ukonceni hry protoze sme vsichni zdechli : DEFEAT!");
                PrefabManager.instance.MyHeroCard.CallRpcGameOver(false);
            }
        }

        // The floor counts as cleared only when the dying card is server-side and the opposing
        // list is empty. CallRpcFloorCleared is then called and LevelProgress advances to the next
        // stage.
        if (deadCard.isServer)
        {
            if (GetTeamHeroScripts(false).Count == 0)
            {
                //enemies dead
                PrefabManager.instance.MyHeroStatus.CallRpcFloorCleared();
                LevelProgress.NextStage();
            }
        }
    }

    /// <summary>
    /// Lets each spell in hand recheck whether it can be cast; called after the tokens or the hand
    /// change.
    /// </summary>
    public void RefreshSpellsAvailablity()
    {
        foreach (HeroSpell h in PlayerSpellsOnHand)
        {
            h.RefreshAvailability();
        }
    }

    /// <summary>
    /// The enemy is requested through the local hero card's CallCmdSpawnEnemy command rather than
    /// created in this class.
    /// </summary>
    public void AddEnemy(PrefabManager.HERO_TYPE heroType)
    {
        PrefabManager.instance.MyHeroCard.CallCmdSpawnEnemy(heroType);

    }

    /// <summary>
    /// Casts SelectedSpell when enough tokens are ready. The bank must hold at least TokenReq
    /// tokens, because its first TokenReq entries are indexed directly. If too few tokens are
    /// ready, nothing is spent and only the label is refreshed.
    /// </summary>
    public void CastSpell()
    {
        if (TokensReady >= (int)SelectedSpell.TokenReq)
        {

            // refillToken is decided before spending: when ready tokens reach ManaMax, one extra
            // token is requested after the cast. Example: ManaMax 5 with all 5 ready and a spell
            // costing 2. TokensReady drops from 5 to 3, tokens 0 and 1 are spent, two placeholders
            // are added, and then AddTokenToBank is called.
            bool refillToken = false;
            int tokensReday = 0;
            foreach (Token t in TokenBank)
                if (t.TokenReady)
                    tokensReday += 1;

            if (tokensReday >= PrefabManager.instance.MyHeroCard.ManaMax)
                refillToken = true;

            TokensReady -= (int)SelectedSpell.TokenReq;

            List<Token> tokensToRemove = new List<Token>();

            // The spent tokens are gathered into a separate list first and destroyed afterwards,
            // so the bank is not read by index while DestroyToken runs.
            for (int i = 0; i < (int)SelectedSpell.TokenReq; i++)
            {
                tokensToRemove.Add(TokenBank[i]);
            }
            foreach (Token t in tokensToRemove)
            {
                t.DestroyToken();
                // One placeholder per spent token is appended at the end of the panel, so empty
                // slots sit after the remaining tokens.
                GameObject tokenPlace = Instantiate(PrefabManager.instance.TokenPlacePrefab);
                tokenPlace.transform.SetParent(TokenPanel_GO.transform);
                tokenPlace.transform.SetAsLastSibling();
                TokenPanelPlaces.Add(tokenPlace);
            }

            // AddTokenToBank still checks the bank against ManaMax, and if it adds a token, that
            // token takes the oldest placeholder's slot.
            if (refillToken)
                AddTokenToBank();
            // Availability is refreshed before the spell is applied and removed, so the other
            // cards in hand see the reduced token count.
            RefreshSpellsAvailablity();

            SelectedSpell.ApplySpell();
            PlayerSpellsOnHand.Remove(SelectedSpell);
            // The spell is removed from the hand list before its object is destroyed. The draw
            // timer then checks whether to reshuffle.
            Destroy(SelectedSpell.gameObject);
            SpellDrawTimer.CheckForResuffle();
        }
        TokenAmount_Text.text = (TokenBank.Count - 1).ToString();
    }

    /// <summary>
    /// Plays the visuals for one spell. The spell family picks an effect prefab that starts at
    /// source's position and gets target in its "Target" FSM variable. Damage and heal families
    /// also show a floating number when amount is above zero and play doll animations. LAST_STAND,
    /// NETHER_SURGE, FORTITUDE, SERENITY, MANA_SHIELD, SPELL_REFLECTION, MOLTEN_ARMOR, STONESKIN
    /// and TAUNT only spawn the effect, and unlisted families do nothing. For animated families,
    /// the objects that are animated must carry a HeroCard with a HeroDoll.
    /// </summary>
    public void CreateSpellEffect(GameObject source, GameObject target, PrefabManager.SPELL_FAMILY spellFamily, float amount, bool isCriticalHit)
    {
        GameObject spellEffect = null;
        PlayMakerFSM fsm = null;
        switch (spellFamily)
        {
            case PrefabManager.SPELL_FAMILY.HEAL:
            case PrefabManager.SPELL_FAMILY.MASS_HEAL:
            case PrefabManager.SPELL_FAMILY.REJUVENATION:
            case PrefabManager.SPELL_FAMILY.LAY_ON_HANDS:
                // The heal families share one prefab and use the HealDamageEffect label, while the
                // damaging families below use TakeDamageEffect.
                spellEffect = Instantiate(PrefabManager.instance.HealSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.HealDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    // The amount is truncated to an int for display, so 12.9 shows as 12; an
                    // amount of 0 or less skips the label entirely.
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    // Parenting to the target with a zero local position places the label on the
                    // target. The second SetParent keeps that world position while moving the
                    // label under TopCanvas, so it draws on top and is not moved or destroyed with
                    // the target.
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }

                // Heals animate only the caster, with a cast motion. The damaging families below
                // play an attack on the source and a hit on the target.
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayCast();

                break;
            case PrefabManager.SPELL_FAMILY.FIREBALL:
            case PrefabManager.SPELL_FAMILY.FIREBOLT:


                // FIREBALL and FIREBOLT share one effect prefab.
                spellEffect = Instantiate(PrefabManager.instance.FireballSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();

                break;
            case PrefabManager.SPELL_FAMILY.ARCANE_BARRAGE:
                spellEffect = Instantiate(PrefabManager.instance.ArcaneBarrageSpellPrafab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.SMITE:
                spellEffect = Instantiate(PrefabManager.instance.SmiteSpellPrafab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.CORRUPTION:
            case PrefabManager.SPELL_FAMILY.PURIFY:
            case PrefabManager.SPELL_FAMILY.SHADOW_PAIN:
            case PrefabManager.SPELL_FAMILY.MIND_BLAST:
                // These four families share the Purify effect prefab.
                spellEffect = Instantiate(PrefabManager.instance.PurifySpellPrafab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.AXESLAM:
            case PrefabManager.SPELL_FAMILY.RAGE_RUSH:
            case PrefabManager.SPELL_FAMILY.EXECUTE:
            case PrefabManager.SPELL_FAMILY.PUNCH:
            case PrefabManager.SPELL_FAMILY.PUNCH_MAGE:
            case PrefabManager.SPELL_FAMILY.PUNCH_PRIEST:
                // All melee families share one prefab, the same label and the same animations.
                spellEffect = Instantiate(PrefabManager.instance.MeleeSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.MORTAL_STRIKE:
                spellEffect = Instantiate(PrefabManager.instance.MortalStrikeSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.REND:
                spellEffect = Instantiate(PrefabManager.instance.RendSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.LAST_STAND:
            case PrefabManager.SPELL_FAMILY.NETHER_SURGE:
            case PrefabManager.SPELL_FAMILY.FORTITUDE:
            case PrefabManager.SPELL_FAMILY.SERENITY:
                // These protective families only spawn the effect: no number is shown and neither
                // doll animates, so amount and isCriticalHit have no effect here.
                spellEffect = Instantiate(PrefabManager.instance.LastStandSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                break;
            case PrefabManager.SPELL_FAMILY.MANA_SHIELD:
                spellEffect = Instantiate(PrefabManager.instance.ManaShieldSpellPrafab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                break;
            case PrefabManager.SPELL_FAMILY.SPELL_REFLECTION:
                spellEffect = Instantiate(PrefabManager.instance.SpellReflectSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                break;

            case PrefabManager.SPELL_FAMILY.FROST_NOVA:
                spellEffect = Instantiate(PrefabManager.instance.FrostNovaSpellPrafab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.FLAMESTRIKE:
                spellEffect = Instantiate(PrefabManager.instance.FlamestrikeSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;
            case PrefabManager.SPELL_FAMILY.HOLY_NOVA:
                spellEffect = Instantiate(PrefabManager.instance.HolyNovaSpellPrafab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                if (amount > 0)
                {
                    GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
                    PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
                    damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)amount;
                    damageLabelFSM.FsmVariables.FindFsmBool("isCriticalHit").Value = isCriticalHit;
                    damageLabel.transform.SetParent(target.gameObject.transform);
                    damageLabel.transform.localScale = new Vector3(1, 1, 1);
                    damageLabel.transform.localPosition = new Vector3(0, 0, 0);
                    damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
                }
                source.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayAttack();
                target.GetComponent<HeroCard>().HeroDoll.GetComponent<CharacterDollController>().PlayHit();
                break;

            case PrefabManager.SPELL_FAMILY.MOLTEN_ARMOR:
                spellEffect = Instantiate(PrefabManager.instance.MoltenArmorSpellPrafab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                break;
            case PrefabManager.SPELL_FAMILY.STONESKIN:
                spellEffect = Instantiate(PrefabManager.instance.StoneskinSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;
                break;
            case PrefabManager.SPELL_FAMILY.TAUNT:
                spellEffect = Instantiate(PrefabManager.instance.TauntSpellPrefab);
                spellEffect.transform.position = source.transform.position;
                fsm = spellEffect.GetComponent<PlayMakerFSM>();
                fsm.FsmVariables.FindFsmGameObject("Target").Value = target.gameObject;

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows a floating damage number without setting the critical flag, so the FSM's isCriticalHit
    /// keeps whatever value the prefab holds. It uses the same place-on-target-then-reparent steps
    /// as CreateSpellEffect.
    /// </summary>
    public void CreateDamageLabel(GameObject whereToCreate, float damageAmount)
    {
        GameObject damageLabel = Instantiate(PrefabManager.instance.TakeDamageEffect);
        PlayMakerFSM damageLabelFSM = damageLabel.GetComponent<PlayMakerFSM>();
        damageLabelFSM.FsmVariables.FindFsmInt("dmgAmount").Value = (int)damageAmount;
        damageLabel.transform.SetParent(whereToCreate.gameObject.transform);
        damageLabel.transform.localScale = new Vector3(1, 1, 1);
        damageLabel.transform.localPosition = new Vector3(0, 0, 0);
        damageLabel.transform.SetParent(PrefabManager.instance.TopCanvas.gameObject.transform);
    }
    /// <summary>
    /// Visuals for a damage-over-time tick. The particle spawns at source's position, not target's,
    /// a sound named by string plays, and the damage number appears over target. Buff families
    /// other than the four listed show nothing.
    /// </summary>
    public void CreateBuffEffect(GameObject source, GameObject target, HeroBuff.BUFF_FAMILY buffType, float amount)
    {
        switch (buffType)
        {
            case HeroBuff.BUFF_FAMILY.BLEED:
                GameObject gO = Instantiate(PrefabManager.instance.BleedBuff_Particle);
                gO.transform.position = source.transform.position;
                // BLEED and SHADOW_PAIN reuse the corruption sound, while BURN uses the fireball
                // cast sound.
                AudioManager.instance.PlayAudio("BUFF_CORRUPTION");
                CreateDamageLabel(target, amount);
                break;
            case HeroBuff.BUFF_FAMILY.CORRUPTION:
                GameObject gO2 = Instantiate(PrefabManager.instance.CorruptionBuff_Particle);
                gO2.transform.position = source.transform.position;
                AudioManager.instance.PlayAudio("BUFF_CORRUPTION");
                CreateDamageLabel(target, amount);
                break;
            case HeroBuff.BUFF_FAMILY.BURN:
                GameObject gO3 = Instantiate(PrefabManager.instance.BurnBuff_Particle);
                gO3.transform.position = source.transform.position;
                AudioManager.instance.PlayAudio("CAST_FIREBALL");
                CreateDamageLabel(target, amount);
                break;
            case HeroBuff.BUFF_FAMILY.SHADOW_PAIN:
                GameObject gO4 = Instantiate(PrefabManager.instance.ShadowPainBuff_Particle);
                gO4.transform.position = source.transform.position;
                AudioManager.instance.PlayAudio("BUFF_CORRUPTION");
                CreateDamageLabel(target, amount);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Called when the draw timer runs out. It draws one random spell type from the draw pile into
    /// the hand through the local hero card. It then stops the timer once the pile is empty or the
    /// hand has reached TotalHandSize.
    /// </summary>
    public void SpellDrawTimerExpired()
    {

        if (RemainingPlayerSpells.Count > 0)
        {
            // Random.Range with ints excludes the upper bound, so with 3 types left rnd is 0, 1 or
            // 2, and every index is valid.
            int rnd = Random.Range(0, RemainingPlayerSpells.Count);
            PrefabManager.SPELL_TYPE newSpell = RemainingPlayerSpells[rnd];
            // Removing the drawn entry makes this a draw without replacement.
            RemainingPlayerSpells.RemoveAt(rnd);
            PrefabManager.instance.MyHeroCard.AddSpellToList(newSpell);
            RefreshSpellsAvailablity();
        }

        // The stop check runs after the draw, so drawing the last card or filling the last slot
        // disables the timer in the same tick.
        if (RemainingPlayerSpells.Count <= 0 || PlayerSpellsOnHand.Count >= EquipManager.instance.EquipmentStats.TotalHandSize)
            SpellDrawTimer.TimerEnabled = false;
    }

    
    // Update is called once per frame
    void Update () {
		
	}
    
    

    /// <summary>
    /// Sets up a battle: battle music, blood effect hidden, deck check and token count reset. The
    /// local player gets up to ManaMax tokens and TotalHandSize empty spell slots before the draw
    /// timer starts. The server builds the level progress, other clients only set stage 1, and the
    /// emoji panel is shown only in multiplayer.
    /// </summary>
    public void StartBattle()
    {
        AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.MUSIC_BATTLE);
        BloodEffect_GO.SetActive(false);
        //All players have a chance to get their unlocked spell
        SpellManager.instance.CheckIfDeckIsFull();

        // Reset through the property so the label shows 0 before any token is ready.
        TokensReady = 0;
        //only for client
        if (PrefabManager.instance.MyHeroStatus.isLocalPlayer)
        {
            // Each call adds at most one token. If the bank starts empty, ManaMax 4 gives 4 tokens
            // and removes no placeholders, because none exist yet.
            for (int i = 0; i < PrefabManager.instance.MyHeroCard.ManaMax; i++)
                AddTokenToBank();
            //filling the hand

            for (int i = 0; i < EquipManager.instance.EquipmentStats.TotalHandSize; i++)
            {
                // Empty slot objects mark the hand's capacity; one is created per unit of
                // TotalHandSize.
                GameObject spellPlace = Instantiate(PrefabManager.instance.SpellPlacePrefab);
                spellPlace.transform.SetParent(SpellPanelPlaces_GO.gameObject.transform);
                spellPlace.transform.localScale = new Vector3(1, 1, 1);

            }

            // StartTokenCountDown is called on every token in the bank once the panel is filled.
            foreach (Token t in TokenBank)
                t.StartTokenCountDown();
        }
        SpellDrawTimer.StartTimer();

		// Only the server runs SetupLevelProgress; other clients set StageNumber to 1 directly.
		if(PrefabManager.instance.MyHeroStatus.isServer)
        	LevelProgress.SetupLevelProgress();
		else
			instance.LevelProgress.StageNumber = 1;

        // Emotes are offered only in multiplayer games.
        EmojiPanel_GO.SetActive(PlayerManagerCM.instance.IsPlayingMultiplayerGame);
    }

    /// <summary>
    /// Maps friendly or enemy to the TEAM_1 (Top) or TEAM_2 (Bottom) list based on the local hero
    /// card's owner. If the local card is TEAM_2, friendly means Bottom and enemy means Top;
    /// otherwise it is the reverse. The returned list is the live field, so changes to it change
    /// the battle state.
    /// </summary>
    public List<HeroCard> GetTeamHeroScripts(bool friendlyTeam)
    {
        //friendly team ..bool-> we have teamMates
        //Server is TeamBottom !! we need that for Attacks n stuff
        if (friendlyTeam)
        {
            if (PrefabManager.instance.MyHeroCard.Owner == PrefabManager.TEAM_OWNER.TEAM_2)
                return instance.HeroCards_TeamBottom_Script;
            else
                return instance.HeroCards_TeamTop_Script;
        }
        else
        {
            if (PrefabManager.instance.MyHeroCard.Owner == PrefabManager.TEAM_OWNER.TEAM_2)
                return instance.HeroCards_TeamTop_Script;
            else
                return instance.HeroCards_TeamBottom_Script;
        }
    }

    /// <summary>
    /// EmoteShow is not called here; the emote goes out as CallCmdEmote with the local card's own
    /// netId and emoteNum.
    /// </summary>
    public void EmoteClicked(int emoteNum)
    {
        PrefabManager.instance.MyHeroCard.CallCmdEmote(PrefabManager.instance.MyHeroCard.netId, emoteNum);
    }

    /// <summary>
    /// Shows an emote bubble above guyWhoIsEmoting. Each EMOJI value picks a prefab placed at local
    /// offset (1, 65, 1) under the emoter, then reparented to TopCanvas with that world position
    /// kept. It therefore draws on top and does not follow the emoter afterwards. Unlisted values
    /// show nothing.
    /// </summary>
    public void EmoteShow(GameObject guyWhoIsEmoting, PrefabManager.EMOJI emote)
    {
        switch (emote)
        {
            case PrefabManager.EMOJI.HI:
                GameObject makacek = Instantiate(PrefabManager.instance.Emote_Hi_Prefab);
                makacek.transform.SetParent(guyWhoIsEmoting.transform);
                makacek.transform.localPosition = new Vector3(1, 65, 1);
                makacek.transform.SetParent(PrefabManager.instance.TopCanvas.transform);
                break;
            case PrefabManager.EMOJI.HELP:
                GameObject makacek2 = Instantiate(PrefabManager.instance.Emote_Help_Prefab);
                makacek2.transform.SetParent(guyWhoIsEmoting.transform);
                makacek2.transform.localPosition = new Vector3(1, 65, 1);
                makacek2.transform.SetParent(PrefabManager.instance.TopCanvas.transform);
                break;
            case PrefabManager.EMOJI.GG:
                GameObject makacek3 = Instantiate(PrefabManager.instance.Emote_GG_Prefab);
                makacek3.transform.SetParent(guyWhoIsEmoting.transform);
                makacek3.transform.localPosition = new Vector3(1, 65, 1);
                makacek3.transform.SetParent(PrefabManager.instance.TopCanvas.transform);
                break;
            case PrefabManager.EMOJI.ATTACK:
                GameObject makacek4 = Instantiate(PrefabManager.instance.Emote_Attack_Prefab);
                makacek4.transform.SetParent(guyWhoIsEmoting.transform);
                makacek4.transform.localPosition = new Vector3(1, 65, 1);
                makacek4.transform.SetParent(PrefabManager.instance.TopCanvas.transform);
                break;
            case PrefabManager.EMOJI.OOM:
                GameObject makacek5 = Instantiate(PrefabManager.instance.Emote_OOM_Prefab);
                makacek5.transform.SetParent(guyWhoIsEmoting.transform);
                makacek5.transform.localPosition = new Vector3(1, 65, 1);
                makacek5.transform.SetParent(PrefabManager.instance.TopCanvas.transform);
                break;
            case PrefabManager.EMOJI.PROTECT:
                GameObject makacek6 = Instantiate(PrefabManager.instance.Emote_Protect_Prefab);
                makacek6.transform.SetParent(guyWhoIsEmoting.transform);
                makacek6.transform.localPosition = new Vector3(1, 65, 1);
                makacek6.transform.SetParent(PrefabManager.instance.TopCanvas.transform);
                break;
            default:
                break;
        }
    }
}
