/*
 * Drives the player-name edit flow on the profile screen. EditNameClicked checks the gem balance
 * and, through a confirmation prompt, unlocks the input field via StartNameEdit.
 * StartNameEditFromMultiplayerScreen opens the profile screen and unlocks the field directly,
 * recording that path in IsEditingFromMultiplayerScreen. EditNameFinished sends a non-blank name
 * to PlayfabManagerCM.UpdateUserTitleName, and NameChanged handles the result: on success it
 * updates the main-menu name label and locks the field, otherwise it restores the stored name and
 * reopens editing. The flag decides whether gems are deducted and which screen is shown
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;


public class PlayerProfile : MonoBehaviour
{
    public InputField PlayerName_Input;
    public Text PlayerNamePlaceholder_Text;
    public Text PlayfabID_Text;

    public bool IsEditingFromMultiplayerScreen;

    /// <summary>
    /// Gem cost, checked in EditNameClicked and subtracted in NameChanged; with the default 5, a
    /// balance of exactly 5 passes the check and ends at 0.
    /// </summary>
    public int NAME_CHANGE_PRICE = 5;

    // Start is called before the first frame update
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void EditNameClicked()
    {
        if (BrivaVia.Lantelin.Currency.Gems.Amount >= NAME_CHANGE_PRICE)
        {
            // ask for confirmation               
            GUIManagerCM.instance.PromptWindow.ShowPromptWindow("Player name change", "Changing your name cost " + NAME_CHANGE_PRICE.ToString()  + " Gems. Do you really want to proceed with the name change?", StartNameEdit, null);
        }
        else
        {
            // say that it costs something and we dont have enough Gems
            GUIManagerCM.instance.ShowGameMessage(true, "Not enought Gems. Name change costs " + NAME_CHANGE_PRICE.ToString() + " Gems!");
        }
    }

    /// <summary>
    /// Skips the gem check and the prompt; the flag set here makes NameChanged return to the
    /// multiplayer window without deducting gems.
    /// </summary>
    public void StartNameEditFromMultiplayerScreen()
    {
        IsEditingFromMultiplayerScreen = true;
        GUIManagerCM.instance.MultiplayerWindow.gameObject.SetActive(false);
        GUIManagerCM.instance.MainMenu_Screen.SetActive(true);
        GUIManagerCM.instance.ProfileWindow.ShowProfileScreen();
        PlayerName_Input.interactable = true;
        PlayerName_Input.ActivateInputField();
    }

    public void StartNameEdit()
    {
        PlayerName_Input.interactable = true;
        PlayerName_Input.ActivateInputField();
    }

    public void EditNameFinished()
    {
        // A blank entry is rejected locally and the field is reopened, so no empty name reaches
        // UpdateUserTitleName.
        if (!PlayerName_Input.text.Equals(string.Empty))
        {
            PlayfabManagerCM.instance.UpdateUserTitleName(PlayerName_Input.text);
        } else
        {
            GUIManagerCM.instance.ShowGameMessage(true, "Name cannot be blank! ");
            StartNameEdit();
        }
    }

        

    public void NameChanged(bool succesufll)
    {
        if (succesufll)
        {
            if(IsEditingFromMultiplayerScreen)
            {
                GUIManagerCM.instance.ShowGameMessage(false, "Welcome " + PlayerManagerCM.instance.PlayerTitleName + " !");
                GUIManagerCM.instance.PlayerName_MM_Text.text = PlayerManagerCM.instance.PlayerTitleName;

                GUIManagerCM.instance.MainMenu_Screen.SetActive(false);
                GUIManagerCM.instance.MultiplayerWindow.gameObject.SetActive(true);
                IsEditingFromMultiplayerScreen = false;
                gameObject.SetActive(false);
            } else
            {
                // sucesfully changed
                // say name changed and gems were deducted
                GUIManagerCM.instance.ShowGameMessage(false, "Welcome " + PlayerManagerCM.instance.PlayerTitleName + " !");
                BrivaVia.Lantelin.Currency.Gems.Amount -= NAME_CHANGE_PRICE;
                GUIManagerCM.instance.PlayerName_MM_Text.text = PlayerManagerCM.instance.PlayerTitleName;
            }
            PlayerName_Input.interactable = false;
        }
        else
        {
            // On failure the field reverts to the last stored title name before editing restarts,
            // so the rejected name is not left in the box.
            PlayerName_Input.text = PlayerManagerCM.instance.PlayerTitleName;
            GUIManagerCM.instance.ShowGameMessage(true, "This name is already taken. Choose different one, please.");
            StartNameEdit();
        }
    }

    public void ShowProfileScreen()
    {
        PlayfabID_Text.text = PlayerManagerCM.instance.PlayfabID;
        PlayerName_Input.text = PlayerManagerCM.instance.PlayerTitleName;
        GUIManagerCM.instance.MM_Doll_GO.SetActive(false);
        gameObject.SetActive(true);
    }
}
