using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Reusable confirm/cancel prompt that keeps the last assigned actions so they can be detached on
/// the next show.
/// </summary>
public class PromptPanel : MonoBehaviour
{
    public enum PROMPT_BUTTON
    {
        OK = 0,
        CANCEL,
    };

    public UnityAction ButtonAction_Ok;
    public UnityAction ButtonAction_Cancel;

    public Text Description_Text;
    public Text Title_Text;
    public Button Ok_Button;
    public Button Cancel_Button;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows the prompt window
    /// </summary>
    /// <param name="title">Title to be shown</param>
    /// <param name="description">Description to be shown</param>
    /// <param name="buttonAction_Ok">OK button assigned action</param>
    /// <param name="buttonAction_Cancel">CANCEL button assigned action</param>
    public void ShowPromptWindow(string title, string description, UnityAction buttonAction_Ok, UnityAction buttonAction_Cancel = null)
    {

        // Earlier listeners are removed first so each click runs only the actions of the current
        // prompt, not those of every earlier one.
        if (ButtonAction_Ok != null)
            GUIManagerCM.instance.PromptWindow.Ok_Button.onClick.RemoveListener(ButtonAction_Ok);
        if (ButtonAction_Cancel != null)
            GUIManagerCM.instance.PromptWindow.Cancel_Button.onClick.RemoveListener(ButtonAction_Cancel);

        Description_Text.text = description;
        Title_Text.text = title;
        ButtonAction_Ok = buttonAction_Ok;
        // A null cancel action is stored as null, and the cancel button then has no listener from
        // this prompt.
        ButtonAction_Cancel = buttonAction_Cancel;
        // The OK action is added without a null check, so callers are expected to always pass one.
        Ok_Button.onClick.AddListener(ButtonAction_Ok);
        if (ButtonAction_Cancel != null)
            Cancel_Button.onClick.AddListener(ButtonAction_Cancel);
        gameObject.SetActive(true);
    }
}
