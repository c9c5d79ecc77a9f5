using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Behaviour with no logic; kept as a component on token slots.
/// </summary>
public class TokenPlace : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
}
