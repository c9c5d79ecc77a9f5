/*
 * Forwards the inspector settings to GUIManagerCM.ShowTooltip when ShowTooltip runs, using this
 * component's own game object as pivot when none is set, and never as an auto-closing popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class TooltipCaller : MonoBehaviour {

    public GameObject Pivot;
    public GUIManagerCM.TOOLTIP_KEY Key;
    public float Padding_X;
    public float Padding_Y;
    public bool IsLeftOriented;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    public void ShowTooltip()
    {
        if(Pivot == null)
        {
            Pivot = this.gameObject;
        }

        GUIManagerCM.instance.ShowTooltip(Key, Pivot, Padding_X, Padding_Y, IsLeftOriented, false);
    }
}
