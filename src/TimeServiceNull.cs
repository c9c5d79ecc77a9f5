/*
 * A time service that reports a zero time step and zero speed, is never paused, and ignores all
 * writes.
 */
using UnityEngine;

public class TimeServiceNull : ITimeService { 
	
	TimeServiceNull () { } 
	
	public float tpf {
		get { return 0f; }
	}

	public float Speed {
		get { return 0f; }
		set { }
	}

	public bool Pause {
		get { return false;  }
		set { }
	}
	
	public static TimeServiceNull Create () { 
		return new TimeServiceNull();
	}
}
