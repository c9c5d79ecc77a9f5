using UnityEngine;
using UnityEngine.UI;

public class Tooltip : MonoBehaviour {

    /// <summary>
    /// Reference to a text that displays the header of a tooltip.
    /// </summary>
    public Text Header_Text;

    /// <summary>
    /// Reference to a text that displays the body of a tooltip.
    /// </summary>
    public Text Body_Text;

    public Text TapToClose_Text;

    /// <summary>
    /// Reference to a playmaker FSM that handles opening of this Tooltip.
    /// </summary>
    public PlayMakerFSM Tooltip_FSM;

    private bool IsMonsterSpeach;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Setup (string HeaderText, string BodyText, GameObject Pivot, float Padding_X, float Padding_Y, bool IsLeftOriented, bool IsAutoclosingPopup)
    {
        float scaleMod = 1f;
        // Remembered so PlayPopSound later picks the enemy speech sound for autoclosing pop-ups.
        IsMonsterSpeach = IsAutoclosingPopup;
        
        if(IsLeftOriented)
        {
            // Negative X scale mirrors the tooltip to open to the left; the texts below get the
            // same scale so they read normally again.
            scaleMod = -1f;
        }

        if(IsAutoclosingPopup)
        {
            // Autoclosing pop-ups hide the tap-to-close hint; nothing here turns it back on, so a
            // reused tooltip keeps it hidden.
            TapToClose_Text.gameObject.SetActive(false);
        }

        Tooltip_FSM.FsmVariables.FindFsmFloat("ScaleModifier").Value = scaleMod;

        // An empty header hides the header object; a null header counts as non-empty and stays
        // shown.
        Header_Text.gameObject.SetActive(HeaderText != string.Empty); //Show header, if it is not empty, hide if empty
        Header_Text.text = HeaderText;
        Body_Text.text = BodyText;
        Header_Text.transform.localScale = new Vector3(scaleMod, 1f, 1f);
        Body_Text.transform.localScale = new Vector3(scaleMod, 1f, 1f);
        TapToClose_Text.transform.localScale = new Vector3(scaleMod, 1f, 1f);

        // Parented to the pivot first so the padding is applied in the pivot's local space.
        this.gameObject.transform.SetParent(Pivot.transform);
        this.gameObject.transform.localPosition = new Vector3(Padding_X, Padding_Y, 0f);

        // Then moved to the front canvas; SetParent keeps the world position by default, so the
        // tooltip stays beside the pivot but draws above other UI.
        transform.SetParent(GUIManagerCM.instance.CanvasFront_GO.transform);

        if(!IsAutoclosingPopup)
        {
            Tooltip_FSM.SendEvent("Show");
        }
        else
        {
            // The event name must match the FSM's own event spelling exactly.
            Tooltip_FSM.SendEvent("ShowPupup");
        }
    }

    public void PlayPopSound()
    {
        if(!IsMonsterSpeach)
        {
            AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.TOOLTIP_POP);
        }
        else
        {
            AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.ENEMY_SPEACH);
        }
    }
}
