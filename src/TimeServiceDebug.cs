/*
 * Wraps another time service and forwards every read and write to it unchanged, logging each one
 * to the console. Instances are created through FromTimeService.
 */
using UnityEngine;

public class TimeServiceDebug : ITimeService { 
	ITimeService wrapee;
	
	TimeServiceDebug( ITimeService service ) 
	{ 
		wrapee = service; 
	}
	
	public static TimeServiceDebug FromTimeService( ITimeService wrapee ) {
		return new TimeServiceDebug(wrapee);
	}

	public float tpf {
		get { 
			Debug.Log ("TimeServiceDebug - tpf: " + wrapee.tpf);
			return wrapee.tpf; 
		}
	}

	public float Speed {
		get { 
			Debug.Log ("TimeServiceDebug - Speed: " + wrapee.Speed);
			return wrapee.Speed;  
		}
		set {
			float speed = wrapee.Speed;
			wrapee.Speed = value;
			// The new value is read back from the wrapped service, so the log shows what that
			// service actually holds. For example, setting a paused TimeServiceStandard to 2 logs
			// from 0 to 0.
			Debug.Log ("TimeServiceDebug - Speed Set from: " + speed + ", to: " + wrapee.Speed);
		}
	}

	public bool Pause {
		get { 
			Debug.Log ("TimeServiceDebug - Pause: " + wrapee.Pause); 
			return wrapee.Pause;
		}
		set {
			bool old = wrapee.Pause;
			wrapee.Pause = value;
			Debug.Log ("TimeServiceDebug - Pause Set from: " + old + ", to: " + wrapee.Pause);
		}
	}
}
