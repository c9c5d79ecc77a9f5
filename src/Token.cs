using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A single combat token that counts down, then marks itself ready and notifies CombatManager; a
/// mother token also spawns a new token when ready.
/// </summary>
public class Token : MonoBehaviour {

    /// <summary>
    /// Referance to an image component of a token.
    /// </summary>
    public Image Token_Image;

    /// <summary>
    /// Image that represents cooldown on a token.
    /// </summary>
    public Image Progress_Image;

    /// <summary>
    /// Game object that controlls what effect happens when a spell is ready to use.
    /// </summary>
    public GameObject SpawnEffect_GO;

    /// <summary>
    /// The type of Token (red...) It also changes the color of Image on a Token, to show its type.
    /// </summary>
    private PrefabManager.TOKEN_TYPE tokenType;
    public PrefabManager.TOKEN_TYPE TokenType
    {
        get { return tokenType;}
        set
        {
            switch (value)
            {
                case PrefabManager.TOKEN_TYPE.RED:
                    Token_Image.color = Color.red;
                    break;
                // Blue sets no color, so a blue token keeps whatever color the image already has.
                case PrefabManager.TOKEN_TYPE.BLUE:
                    break;
                case PrefabManager.TOKEN_TYPE.GREEN:
                    Token_Image.color = Color.green;
                    break;
                case PrefabManager.TOKEN_TYPE.PURPLE:
                    Token_Image.color = Color.magenta;
                    break;
                case PrefabManager.TOKEN_TYPE.YELLOW:
                    Token_Image.color = Color.yellow;
                    break;
                default:
                    break;
            }
            // The field is stored after the color change, so an unknown type still gets stored but
            // leaves the color alone.
            tokenType = value;
        }
    }

    /// <summary>
    /// Is set to true, when cooldown reaches 0.
    /// </summary>
    private bool tokenReady;
    public bool TokenReady
    {
        get { return tokenReady; }
        set {tokenReady = value;}
    }

    /// <summary>
    /// Is set to true, when this instance of a class is the token that periodically adds other tokens to a bank.
    /// </summary>
    private bool isMotherToken;
    public bool IsMotherToken
    {
        get { return isMotherToken; }
        set { isMotherToken = value; }
    }

    /// <summary>
    /// Time left until the token is ready (state: 0).
    /// </summary>
    private float cooldown;
    public float Cooldown
    {
        get { return cooldown; }
        set { cooldown = value; }
    }

	// Use this for initialization
	void Start () {
        TokenReady = false;
        // Higher hero Speed means a shorter cooldown, e.g. Speed 1.7 gives 3 - 1 = 2 seconds;
        // Speed 5.1 or more gives zero or less, so the token becomes ready on the first tick.
        Cooldown = 3f - (PrefabManager.instance.MyHeroCard.Speed / 1.7f);
	}

    /// <summary>
    /// Starts a countdown of a token for it to get ready.
    /// </summary>
    public void StartTokenCountDown()
    {
        // Ticks every 0.05 seconds; the tick step below must match this interval for Cooldown to
        // count real seconds.
        InvokeRepeating("DecreseCooldown", 0.05f, 0.05f);
    }

    /// <summary>
    /// Decreases token readyness countdown.
    /// </summary>
    private void DecreseCooldown()
    {
        // Once ready, ticks do nothing, but the repeating invoke keeps running until the object is
        // destroyed.
        if(!TokenReady)
        {
            if(Cooldown <= 0f)
            {
                Cooldown = 0f;
                Progress_Image.fillAmount = 0f;
                AudioManager.instance.SpawnToken_Audio.Play();
                SpawnEffect_GO.SetActive(true);
                TokenReady = true;
                // The ready count is raised before spell availability is refreshed, so the refresh
                // sees this token.
                CombatManager.instance.TokensReady += 1;
                CombatManager.instance.RefreshSpellsAvailablity();
                
                if(IsMotherToken)
                {
                    // Only the mother token feeds the bank, so one mother token yields one new
                    // token per countdown it completes.
                    CombatManager.instance.AddTokenToBank(true, true);
                }
            }
            else
            {
                Cooldown -= 0.05f;
                // Same formula as in Start; fill goes from 1 down to 0 as cooldown runs out, and a
                // non-positive divisor gives an invalid fill that the first tick avoids by going
                // straight to ready.
                Progress_Image.fillAmount = Cooldown / (3f - (PrefabManager.instance.MyHeroCard.Speed / 1.7f));
            }
        }
    }


    /// <summary>
    /// Destroys token and removes from token list.
    /// </summary>
    public void DestroyToken()
    {
        // Removed from the bank before destroy so the bank never holds a destroyed token.
        CombatManager.instance.TokenBank.Remove(this);
        AudioManager.instance.RemoveToken_Audio.Play();
        Destroy(this.gameObject);
    }
}
