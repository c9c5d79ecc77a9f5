/*
 * Marks its game object to survive scene loads as soon as it wakes.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour{
	void Awake (){
		DontDestroyOnLoad(gameObject);
	}
}
