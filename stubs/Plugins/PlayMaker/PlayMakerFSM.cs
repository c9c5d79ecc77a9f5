// Stands in for the PlayMaker plug-in's PlayMakerFSM: named variables, and events that run the handlers the scene's builder registered.
using System;
using System.Collections.Generic;
using UnityEngine;
using HutongGames.PlayMaker;

public class PlayMakerFSM : MonoBehaviour
{
	private FsmVariables fsmVariables;
	private Dictionary<string, List<Action>> eventHandlers;

	public FsmVariables FsmVariables
	{
		get { return fsmVariables ?? (fsmVariables = new FsmVariables()); }
	}

	public void SendEvent(string eventName)
	{
		List<Action> handlers;
		if (eventHandlers == null || !eventHandlers.TryGetValue(eventName, out handlers))
		{
			return;
		}
		foreach (Action handler in handlers.ToArray())
		{
			handler();
		}
	}

	/// <summary>Stand-in only: what the FSM graph does on an event, registered by the player's scene builder.</summary>
	public void OnEvent(string eventName, Action handler)
	{
		if (eventHandlers == null)
		{
			eventHandlers = new Dictionary<string, List<Action>>();
		}
		List<Action> handlers;
		if (!eventHandlers.TryGetValue(eventName, out handlers))
		{
			eventHandlers[eventName] = handlers = new List<Action>();
		}
		handlers.Add(handler);
	}
}
