/*
 * tpf is speed times Time.deltaTime. Pausing saves the current speed and sets speed to zero, so
 * tpf is 0 while paused.
 */
using UnityEngine;

public class TimeServiceStandard : ITimeService { 	
	bool paused;
	float speed = 1;
	float unpauseSpeed = 1;
	
	TimeServiceStandard () { } 
	
	public float Speed {
		get { return speed; }
		set { 
			if(Pause) {
				// While paused, a new speed is saved for resuming. For example, speed 2, then
				// pause, then set 3, then unpause gives 3.
				unpauseSpeed =  value;
			} else {
				speed = value;
			}
		}
	}

	public float tpf {
		get { return speed * Time.deltaTime; }
	}

	public bool Pause {
		get { return paused;  }
		set { 
			if (paused != value) {
				paused = value;
				if (paused) {
					unpauseSpeed = speed;
					speed = 0;
				} else {
					speed = unpauseSpeed;
				}
			}
		}
	}

	public static TimeServiceStandard FromSpeed (float speed) {
		return new TimeServiceStandard() {	Speed = speed	};
	}
}
