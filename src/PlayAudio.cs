using UnityEngine;

public class PlayAudio : MonoBehaviour
{
    public AudioManager.AUDIO_TYPE audioType;

    // Use this for initialization
    void Start()
    {
        // Plays once when the object becomes active for the first time; later enables play
        // nothing.
        AudioManager.instance.PlayAudio(audioType);
    }

    // Update is called once per frame
    void Update()
    {
    }

}
