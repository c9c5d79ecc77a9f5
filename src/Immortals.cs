/*
 * Keeps a single live instance in a static property that is set in Awake. Later instances log an
 * error and leave the first one registered. OnDestroy resets the property to null.
 */
using UnityEngine;

public class Immortals : MonoBehaviour {
	static Immortals instance = null;
	public static Immortals Instance {
		get {
			return instance;
		}
		private set {
			instance = value;
		}
	}
	
	void Awake() {
		if (Instance == null) {
			Instance = this;
		} else {
			Debug.LogError("Just one instance of Immortals may exist!");
		}
	}

	void OnDestroy() {
		Instance = null;
	}

	public void CleanBeforeLevelLoad() {
	}
}
