/*
 * Waits a tenth of a second after starting, then loads the scene named by nextSceneName.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class InitSceneManager : MonoBehaviour {
	public string nextSceneName = "Splash";

	IEnumerator Start(){
		yield return new WaitForSeconds( 0.1f );
		SceneManager.LoadScene( nextSceneName );
	}
}
