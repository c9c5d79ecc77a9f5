using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class contains definition of a single dot on stage map. (Back image, mother boss icon when done, etc...)
/// </summary>
public class StageDot : MonoBehaviour {

    /// <summary>
    /// Background image reference.
    /// </summary>
    public Image Dot_Back_Image;

    /// <summary>
    /// Reference to a mother boss icon that appears on a dot when that dot is finished/mastered.
    /// </summary>
    public Image Dot_Done_Image;

    /// <summary>
    /// Reference to a boss icon that appears on a dot when that dot is finished/mastered.
    /// </summary>
    public Image Dot_Boss_Image;

    /// <summary>
    /// Unreachable color that is set to background image.
    /// </summary>
    public Color Unreachable_Color;

    /// <summary>
    /// Sets boss dot done icon active.
    /// </summary>
    public void SetDotDone()
    {
        // Shows the done icon and also resets the background to opaque white, undoing any
        // unreachable tint set earlier.
        Dot_Done_Image.gameObject.SetActive(true);
        Dot_Back_Image.color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Sets boss icon on a dot active.
    /// </summary>
    public void SetDotBoss ()
    {
        // Only turns the boss icon on; nothing here turns it back off, so a reused dot keeps it.
        Dot_Boss_Image.gameObject.SetActive(true);
    }

    /// <summary>
    /// Makes dot look unreachable.
    /// </summary>
    public void SetDotUnreachable()
    {
        // Tints the background with the color set in the inspector; SetDotReachable and SetDotDone
        // restore plain white.
        Dot_Back_Image.color = Unreachable_Color;
    }

    /// <summary>
    /// Makes dot look reachable (name is not 100% suitable, but it is what it is.. this method makes unreachable dot look "normal", same as every other dot).
    /// </summary>
    public void SetDotReachable()
    {
        // Opaque white leaves the sprite's own colors untouched, which is the normal look of a
        // dot.
        Dot_Back_Image.color = new Color(1f, 1f, 1f, 1f);
    }


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
