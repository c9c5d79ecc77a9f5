// Stands in for the PlayMaker plug-in's FSM variables (HutongGames.PlayMaker): one settable variable per name, made on first lookup.
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class FsmVariables
	{
		private readonly Dictionary<string, object> variables = new Dictionary<string, object>();

		private T Find<T>(string name) where T : class, new()
		{
			object variable;
			// Types share one table here, so looking a name up as another type replaces its
			// variable with a new one; PlayMaker keeps each type's variables apart.
			if (!variables.TryGetValue(name, out variable) || !(variable is T))
			{
				variables[name] = variable = new T();
			}
			return (T)variable;
		}

		public FsmInt FindFsmInt(string name) { return Find<FsmInt>(name); }
		public FsmFloat FindFsmFloat(string name) { return Find<FsmFloat>(name); }
		public FsmBool FindFsmBool(string name) { return Find<FsmBool>(name); }
		public FsmString FindFsmString(string name) { return Find<FsmString>(name); }
		public FsmGameObject FindFsmGameObject(string name) { return Find<FsmGameObject>(name); }
	}

	public class FsmInt { public int Value { get; set; } }
	public class FsmFloat { public float Value { get; set; } }
	public class FsmBool { public bool Value { get; set; } }
	public class FsmString { public string Value { get; set; } }
	public class FsmGameObject { public GameObject Value { get; set; } }
}
