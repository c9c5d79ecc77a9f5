/*
 * Wraps a time service and times each tpf read under the given label with SimpleProfiler, calling
 * Print after every read. Speed and Pause pass straight through to the wrapped service.
 */
using UnityEngine;

public class TimeServiceProfiler : ITimeService { 
	ITimeService wrapee;
	string label;
	
	TimeServiceProfiler( string label, ITimeService service ) 
	{ 
		wrapee = service;
		this.label = label;
	}
	
	public static TimeServiceProfiler FromService( string label, ITimeService wrapee ) {
		return new TimeServiceProfiler(label, wrapee);
	}
	
	public float tpf {
		get { 
			SimpleProfiler.Instance.MarkStart( label );
			// The value is read once into a local, so the caller gets the same value that was
			// measured.
			float tpf = wrapee.tpf;
			SimpleProfiler.Instance.MarkEnd(  label  );
			SimpleProfiler.Instance.Print(   );
			return tpf; 
		}
	}

	public float Speed {
		get { return wrapee.Speed; }
		set { wrapee.Speed = value; }
	}

	public bool Pause {
		get { return wrapee.Pause; }
		set { wrapee.Pause = value; }
	}
}
