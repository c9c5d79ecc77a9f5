/*
 * On wake, picks two target sizes: the largest 4:3 screen mode, capped by the limits, for windowed
 * play, and the desktop size for fullscreen. ApplySettings reads the Fullscreen flag from Settings
 * and calls SetResolution only when the screen differs from the matching target. GetInstance finds
 * the scene's instance on first use and caches it in a static field.
 */
using UnityEngine;

public class GraphicsSettings : MonoBehaviour {
		
	int actualSquareW;
	int actualSquareH;
	public int limitSquareW = 1024;
	public int limitSquareH = 768;
	float epsilon = 0.05f;

	int desktopW;
	int desktopH;

	int maxSquareW = -1;
	int maxSquareH = -1;
	float square = ((float) 4.0f/3.0f);

	static GraphicsSettings instance = null;
	public static GraphicsSettings GetInstance() {
		if (instance==null) {
			instance = FindObjectOfType(typeof(GraphicsSettings)) as GraphicsSettings;
			if (instance==null)
				Debug.LogError("No GraphicsSettings found!");
		}
		return instance;
	}

	void Awake() {
		foreach (Resolution resolution in Screen.resolutions) {
			float ratio = (float)resolution.width/(float)resolution.height;
			// A mode counts as 4:3 when its ratio is within epsilon of 1.333. For example,
			// 1600x1200 passes, while 1280x1024 (ratio 1.25) is skipped.
			if (Mathf.Abs(ratio-square) < epsilon){
				if (maxSquareW < resolution.width) {
					maxSquareW = resolution.width;
					maxSquareH = resolution.height;
				}
			}
		}
		
		if (maxSquareW < 0) {
			maxSquareW = Screen.currentResolution.width;
			maxSquareH = Screen.currentResolution.height;
		}
		// Widest 4:3 mode, capped per axis; falls back to the desktop size when no mode matched.
		actualSquareW = Mathf.Min( maxSquareW , limitSquareW );
		// With a best mode of 1600x1200 and the default limits, the window becomes 1024x768.
		actualSquareH = Mathf.Min( maxSquareH , limitSquareH );

		desktopW = Screen.currentResolution.width;
		desktopH = Screen.currentResolution.height;
	}

	public void ApplySettings()
	{
		if ( Settings.Instance.Fullscreen ) {
			ApplyFullscreenSettings();
		} else {
			ApplyWindowedSettings();
		}
	}

	private void ApplyFullscreenSettings()
	{
        if (Screen.width != desktopW || Screen.height != desktopH || !Screen.fullScreen) {
        	Screen.SetResolution (desktopW, desktopH, true);
		}
	}

	private void ApplyWindowedSettings()
	{
        if (Screen.width != actualSquareW || Screen.height != actualSquareH || Screen.fullScreen) {
			Screen.SetResolution (actualSquareW, actualSquareH, false);
			// The check repeats every two seconds until the screen reports the windowed size,
			// because each pass starts the coroutine again while there is a mismatch.
			StartCoroutine(CheckWindowMode());
		}
    }

    System.Collections.IEnumerator CheckWindowMode ()
	{
		yield return new WaitForSeconds(2);
		ApplyWindowedSettings ();
	}
}
