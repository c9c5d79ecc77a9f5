using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class represents visual element that displays stat / statBonus on the character tab
/// </summary>
public class StatEntry : MonoBehaviour {

    /// <summary>
    /// Text display that shows the title of a stat (Awesomness).
    /// </summary>
    public Text Title_Text;

    /// <summary>
    /// Text display that shows the amount of the stat.
    /// </summary>
    public Text Amount;

    /// <summary>
    /// The stat amount. Setting the amount will automatically display it on a Text display.
    /// </summary>
    private float statAmount;
    /// <summary>
    /// Setting this also updates the Amount text, so Amount must be assigned before the first set.
    /// </summary>
    public float StatAmount
    {
        get { return statAmount; }
        set
        {
            statAmount = value;

            // Only strictly positive values get a plus sign; zero shows as "0" and negatives keep
            // their own minus, e.g. 5 shows "+5", -3 shows "-3".
            if(statAmount > 0)
            {
                Amount.text = "+" + statAmount.ToString();
            }
            else
            {
                Amount.text = statAmount.ToString();
            }
        }
    }

    /// <summary>
    /// Type of stat (Attack, defense, health...)
    /// </summary>
    private PrefabManager.STAT_TYPE statType;
    /// <summary>
    /// Setting this also writes the display title, so Title_Text must be assigned before the first
    /// set.
    /// </summary>
    public PrefabManager.STAT_TYPE StatType
    {
        get { return statType; }
        set
        {
            statType = value;

            switch (statType)
            {
                case PrefabManager.STAT_TYPE.HEALTH:
                         Title_Text.text = "Health";
                    break;
                case PrefabManager.STAT_TYPE.MANA:
                         Title_Text.text = "Mana";
                    break;
                case PrefabManager.STAT_TYPE.DEFENSE:
                         Title_Text.text = "Defense";
                    break;
                // Crit chance is shown to the player under the name "Luck".
                case PrefabManager.STAT_TYPE.CRIT_CHANCE:
                         Title_Text.text = "Luck";
                    break;
                case PrefabManager.STAT_TYPE.SPELL_POWER:
                         Title_Text.text = "Spellpower";
                    break;
                case PrefabManager.STAT_TYPE.SPEED:
                         Title_Text.text = "Speed";
                    break;
                case PrefabManager.STAT_TYPE.HAND_SIZE:
                         Title_Text.text = "Hand Size";
                    break;                    
                // Any other stat type leaves the title text as it was, so a new enum value shows a
                // stale or empty label until a case is added here.
                default:
                    break;
            }
        }
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
