using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class represents visual element on the character tab that displays the title of a stat ents.
/// </summary>
public class StatEntryTitle : MonoBehaviour {

    /// <summary>
    /// Text display that shows the actual title.
    /// </summary>
    public Text Title_Text;

    /// <summary>
    /// The title of a stat ents (Monster's stats, Additional Stats, ...).
    /// </summary>
    private string titleText;
    /// <summary>
    /// Keeps the stored title and the visible Text in step; Title_Text must be assigned before
    /// setting.
    /// </summary>
    public string TitleText
    {
        get { return titleText; }
        set
        {
            titleText = value;
            // Reads back through the property, so the text always matches the stored field.
            Title_Text.text = TitleText;
        }
    }


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
