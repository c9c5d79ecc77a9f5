/*
 * One frame after Start, tells the scene's GraphicsSettings to apply the current display settings.
 */
using UnityEngine;

public class GraphicsSettingsInitializer : MonoBehaviour {
	void Start () {
		StartCoroutine( InitCoroutine() );
	}
	
	System.Collections.IEnumerator InitCoroutine()
	{
		yield return 0;
		GraphicsSettings.GetInstance().ApplySettings();
	}
}
