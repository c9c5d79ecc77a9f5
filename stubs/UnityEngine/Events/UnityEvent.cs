// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent with inspector (persistent) and runtime listeners.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	/// <summary>
	/// Listeners set in the inspector (target object and method name, copied and remapped by Instantiate like Unity's
	/// serialized calls) run first, then the listeners added at run time, in the order they were added.
	/// </summary>
	[Serializable]
	public abstract class UnityEventBase
	{
		List<Object> persistentTargets = new List<Object>();
		List<string> persistentMethods = new List<string>();
		readonly List<Delegate> runtime = new List<Delegate>();

		internal void AddPersistent(Object target, string method)
		{
			persistentTargets.Add(target);
			persistentMethods.Add(method);
		}

		protected void AddRuntime(Delegate call) { if (call != null) runtime.Add(call); }
		protected void RemoveRuntime(Delegate call) { runtime.RemoveAll(d => d.Equals(call)); }

		public void RemoveAllListeners() { runtime.Clear(); }

		/// <summary>Calls every listener; the set is taken before the first call, so listeners added meanwhile wait for the next Invoke.</summary>
		protected void Fire(object[] args)
		{
			var targets = persistentTargets.ToArray();
			var methods = persistentMethods.ToArray();
			Delegate[] calls = runtime.ToArray();
			for (int i = 0; i < targets.Length; i++)
			{
				if (targets[i] == null) continue;
				MethodInfo m = FindMethod(targets[i].GetType(), methods[i], args);
				if (m == null) { Debug.LogError("Method " + methods[i] + " not found on " + targets[i].name); continue; }
				Call(() => m.Invoke(targets[i], m.GetParameters().Length == 0 ? null : args));
			}
			foreach (Delegate d in calls) Call(() => d.DynamicInvoke(args));
		}

		/// <summary>A listener's exception reaches the caller of Invoke unwrapped, as in Unity.</summary>
		static void Call(Func<object> call)
		{
			try { call(); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		static MethodInfo FindMethod(Type type, string name, object[] args)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (MethodInfo m in type.GetMethods(flags))
			{
				if (m.Name != name) continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == args.Length && Array.TrueForAll(ps, p => args[p.Position] == null || p.ParameterType.IsInstanceOfType(args[p.Position]))) return m;
			}
			return type.GetMethod(name, flags, null, Type.EmptyTypes, null);
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddRuntime(call); }
		public void RemoveListener(UnityAction call) { RemoveRuntime(call); }
		public void Invoke() { Fire(new object[0]); }
	}

	[Serializable]
	public class UnityEvent<T0> : UnityEventBase
	{
		public void Invoke(T0 arg0) { Fire(new object[] { arg0 }); }
	}

	[Serializable]
	public class UnityEvent<T0, T1> : UnityEventBase { }
}
