/*
 * Saves a mute on/off choice in PlayerPrefs under "MUTE" and applies it through AudioManager.
 * Start restores the saved toggle state, and MuteToggle is the one place that both saves and
 * applies it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteButton : MonoBehaviour
{
    public Toggle toggleButton;

    // Use this for initialization
    void Start()
    {
        if(PlayerPrefs.HasKey("MUTE"))
        {
            toggleButton.isOn = PlayerPrefs.GetInt("MUTE") == 1 ? true : false;
            // Applies the restored state so the audio matches the toggle. When no value was ever
            // saved, this is skipped and the toggle keeps its scene default.
            MuteToggle();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void MuteToggle()
    {
        if(!toggleButton.isOn)
        {
            // 0 is stored for unmuted and 1 for muted, the values Start reads back.
            PlayerPrefs.SetInt("MUTE", 0);
            AudioManager.instance.SetMute(false);
        }
        else
        {
            PlayerPrefs.SetInt("MUTE", 1);
            AudioManager.instance.SetMute(true);
        }
    }
}
