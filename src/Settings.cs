/*
 * Keeps player options (music and sound volume, fullscreen, the tutorial flag) and stores them in
 * PlayerPrefs under fixed keys. Awake calls Load, so defaults come from Load rather than from the
 * field initializers. Callers change the properties and call Save to write them back. Instance
 * finds the scene's Settings object, or builds one on demand.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
    static Settings instance = null;
	public static Settings Instance {
        get {
            if (instance == null) {
                instance = FindObjectOfType(typeof(Settings)) as Settings;
                if (instance == null) {
                    // The error is logged only in the editor outside play mode. In every case a
                    // Settings object with DontDestroyOnLoad is created, so Instance never returns
                    // null.
                    if (Application.isEditor && !Application.isPlaying) {
                        Debug.LogError("Could not locate a Settings object. You have to have exactly one Settings in the scene.");
                    }
                    GameObject go = new GameObject();
                    go.name = "Settings";
                    go.AddComponent(typeof(DontDestroyOnLoad));
                    instance = go.AddComponent(typeof(Settings)) as Settings;
                }
            }
            return instance;
        }
    }

	private readonly string musicKey = "musicVolume";
    private readonly string soundKey = "soundVolume";
    private readonly string fullscreenKey = "fullscreen";
	private readonly string showTutorialKey = "showTutorial";

	private float musicVolume = 1.0f;
	public float MusicVolume { 
		get { return musicVolume; }
		set { musicVolume = value; }
	}

    private float soundVolume = 1.0f;
	public float SoundVolume { 
		get { return soundVolume; }
		set { soundVolume = value; }
	}

	private bool fullscreen = true;
	public bool Fullscreen {
		get { return fullscreen; }
		set { fullscreen = value;}
	}

	private bool showTutorial = true;
	public bool ShowTutorial {
		get { return showTutorial; }
		set { showTutorial = value;}
	}

	void Awake(){
		this.Load();
	}
	
	public void Save(){
		PlayerPrefs.SetFloat(musicKey, MusicVolume);
		PlayerPrefs.SetFloat(soundKey, SoundVolume);
		// Booleans are stored as 1 or 0.
		PlayerPrefs.SetInt(fullscreenKey, Fullscreen?1:0);
		PlayerPrefs.SetInt(showTutorialKey, ShowTutorial?1:0);
	}
	
	public void Load(){
        MusicVolume = PlayerPrefs.HasKey(musicKey) ? PlayerPrefs.GetFloat(musicKey) : 0.5f;
        SoundVolume = PlayerPrefs.HasKey(soundKey) ? PlayerPrefs.GetFloat(soundKey) : 0.7f;
        // Any stored integer other than 1 reads back as false. A missing key means true here, and
        // missing volume keys become 0.5 and 0.7.
        Fullscreen = PlayerPrefs.HasKey(fullscreenKey) ? PlayerPrefs.GetInt(fullscreenKey) == 1 : true;
        ShowTutorial = PlayerPrefs.HasKey(showTutorialKey) ? PlayerPrefs.GetInt(showTutorialKey) == 1 : true;
    }
}
