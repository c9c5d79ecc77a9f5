/*
 * On wake, resets the services, then installs standard game time at normal speed.
 */
using UnityEngine;

public class ServicesInitializer : MonoBehaviour {
	void Awake () { 
		Services.Initialize();
		Services.RegisterGameTime(
			TimeServiceStandard.FromSpeed (1.0f)
		);
	}
}
