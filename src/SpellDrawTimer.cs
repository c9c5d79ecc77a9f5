/*
 * Runs the combat card-draw clock. After an initial full-hand draw, a repeating 0.05 s tick counts
 * a cooldown of 5 minus the hero's Speed down to zero, draws one card through CombatManager, and
 * updates a radial fill and a cards-left counter. TimerEnabled pauses and resumes the ticks
 * without cancelling them, while StopTimer cancels the repeating call. CheckForResuffle chooses
 * between resuming draws and refilling the deck, and the deck is refilled only once both the deck
 * and the hand are empty.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SpellDrawTimer : MonoBehaviour {
    [SerializeField]
    public int COOLDOWN;


	public GameObject ShufflingDeckMessage_GO;
	public Image SpellDrawTimer_Image;
	public Text SpellDraw_Text;
    public Text CardsLeft_Text;

    private bool timerEnabled;
    private float cooldown;

    public bool TimerEnabled
    {
        get
        {
            return timerEnabled;
        }

        set
        {
            // Every assignment, true or false, resets the fill to full and the text to Empty. When
            // the timer is enabled, the next tick overwrites both.
            timerEnabled = value;
			DisableCardDrawTimer ();
        }
    }

    public float Cooldown
    {
        get
        {
            return cooldown;
        }

        set
        {
            cooldown = value;
        }
    }

    public void StartTimer()
    {
		ShufflingDeckMessage_GO.SetActive (false);
        // For example, Speed 1.5 gives a 3.5 s cooldown, which is 70 ticks of 0.05 s. A Speed of 5
        // or more leaves it at or below zero, so a card is drawn on every tick.
        Cooldown = 5f - PrefabManager.instance.MyHeroCard.Speed;
        TimerEnabled = true;

     
        // Deals a full hand at once by calling the same draw that an expired timer triggers, once
        // per hand slot.
        for (int i = 0; i < EquipManager.instance.EquipmentStats.TotalHandSize; i++)
        {
            CombatManager.instance.SpellDrawTimerExpired();
        }
        CardsLeft_Text.text = CombatManager.instance.RemainingPlayerSpells.Count.ToString();
        InvokeRepeating("DecreseCooldown", 0.05f, 0.05f);
    }

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}

	
	IEnumerator ShuffleDeck ()
	{
		ShufflingDeckMessage_GO.SetActive (true);
		yield return new WaitForSeconds(3);
		ShufflingDeckMessage_GO.SetActive (false);

		// Refills the deck with a new list built from every spell in the deck. This happens after
		// the 3 s message, before drawing resumes.
		CombatManager.instance.RemainingPlayerSpells = new System.Collections.Generic.List<PrefabManager.SPELL_TYPE> (CombatManager.instance.AllPlayerSpellsInDeck);
		TimerEnabled = true;
	}



	public void CheckForResuffle()
	{
		// Reshuffles only when both the deck and the hand are empty. An empty deck with cards
		// still in hand leaves the flag unchanged.
		if( CombatManager.instance.RemainingPlayerSpells.Count <= 0)
		{
			if(CombatManager.instance.PlayerSpellsOnHand.Count <= 0)
			{
				TimerEnabled = false;
				StartCoroutine(ShuffleDeck());
			}
		}
		else
		{
			// Resumes drawing only while the hand has room. A full hand leaves the flag as it was.
			if(CombatManager.instance.PlayerSpellsOnHand.Count < EquipManager.instance.EquipmentStats.TotalHandSize)
			{
				TimerEnabled = true;
			}
		}
	}

    public void StopTimer()
    {
		// Cancels every Invoke on this behaviour, including DecreseCooldown. It does not stop a
		// running ShuffleDeck coroutine, which still sets TimerEnabled to true when it ends.
		CancelInvoke ();
        TimerEnabled = false;
    }

    private void DecreseCooldown()
    {
        if (TimerEnabled)
        {
            CardsLeft_Text.text = CombatManager.instance.RemainingPlayerSpells.Count.ToString();
            // On expiry the cooldown is reset from the current Speed, and one card is drawn. The
            // counter turns red once the deck is empty.
            if (Cooldown <= 0)            
            {
				Cooldown = 5f - PrefabManager.instance.MyHeroCard.Speed;
                SpellDrawTimer_Image.fillAmount = 0f;
                CombatManager.instance.SpellDrawTimerExpired();
                CardsLeft_Text.text = CombatManager.instance.RemainingPlayerSpells.Count.ToString();

                if (CombatManager.instance.RemainingPlayerSpells.Count <= 0)
                {
                    CardsLeft_Text.color = Color.red;
                }
                else
                    CardsLeft_Text.color = Color.white;
            }
            else
            {
                // The "#" format rounds to a whole number, so 3.6 is shown as 4. Values that round
                // to zero are shown as an empty string.
                SpellDraw_Text.text = Cooldown.ToString("#");
                Cooldown -= 0.05f;
                // The fill runs from 1 down toward 0 as the cooldown falls to zero, relative to
                // the full cooldown for the current Speed.
                SpellDrawTimer_Image.fillAmount = Cooldown / (5f - PrefabManager.instance.MyHeroCard.Speed);
            }           
        }
    }

    private void DisableCardDrawTimer()
    {
        SpellDrawTimer_Image.fillAmount = 1f;
        SpellDraw_Text.text = "Empty";
    }

  
}
