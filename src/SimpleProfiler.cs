/*
 * Accumulates real time per named section: MarkStart records a start time, while MarkEnd adds the
 * elapsed time and increments a call count. Print logs the total and average time in milliseconds.
 * The Instance getter creates a persistent GameObject on first use.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleProfiler : MonoBehaviour
{
	private static SimpleProfiler instance;
	private Dictionary<string, float> times = new Dictionary<string, float>();
	private Dictionary<string, float> startTimes = new Dictionary<string, float>();
	private Dictionary<string, int> callTimes = new Dictionary<string, int>();

	public static SimpleProfiler Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject gameObject = new GameObject("SimpleProfiler");
				instance = gameObject.AddComponent<SimpleProfiler>();
				DontDestroyOnLoad(gameObject);
			}
			return instance;
		}
	}

	public void MarkStart(string name)
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		if (!startTimes.ContainsKey(name))
		{
			startTimes.Add(name, 0f);
		}
		// A repeated MarkStart without a MarkEnd simply overwrites the earlier start.
		startTimes[name] = realtimeSinceStartup;
	}

	public void MarkEnd(string name)
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		// Throws KeyNotFoundException if MarkStart was never called for this name.
		float startTime = startTimes[name];
		if (!times.ContainsKey(name))
		{
			times.Add(name, 0f);
		}
		times[name] += realtimeSinceStartup - startTime;
		if (!callTimes.ContainsKey(name))
		{
			callTimes.Add(name, 0);
		}
		callTimes[name]++;
	}

	public void Print()
	{
		foreach (string key in times.Keys)
		{
			float time = times[key];
			int calls = callTimes[key];
			// Example: 0.5 s over 4 calls logs 500ms overall and a 125ms average.
			Debug.Log(key + " - OverallTime: " + 1000f * time + "ms, Calls: " + calls + ", Average: " + 1000f * (time / calls) + "ms");
		}
	}
}
