// Stand-in for the editor's UnityEditor.Events.UnityEventTools: how a scene builder wires an inspector listener.
using UnityEngine.Events;

namespace UnityEditor.Events
{
	public static class UnityEventTools
	{
		/// <summary>The call's target must be an engine object; Instantiate points a copy at the copied target.</summary>
		public static void AddPersistentListener(UnityEvent unityEvent, UnityAction call) { Add(unityEvent, call); }
		public static void AddPersistentListener<T0>(UnityEvent<T0> unityEvent, UnityAction<T0> call) { Add(unityEvent, call); }
		public static void AddVoidPersistentListener(UnityEventBase unityEvent, UnityAction call) { Add(unityEvent, call); }

		static void Add(UnityEventBase unityEvent, System.Delegate call)
		{
			if (!(call.Target is UnityEngine.Object target)) throw new System.ArgumentException("A persistent listener must target an engine object.");
			unityEvent.AddPersistent(target, call.Method.Name);
		}
	}
}
