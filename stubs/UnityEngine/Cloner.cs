// Stand-in for Unity's Instantiate: copies a hierarchy's serialized fields, with references inside it pointed at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Clone(Object original, Vector3? position)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return CloneAsset(original);

			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			bool was = PlayerLoop.SuspendAwake(true);
			GameObject copy;
			try
			{
				copy = MakeObjects(source, null, map);
				foreach (var pair in map.ToArray())
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, pair.Value, map, from.GetType());
				CopyTransform(source.transform, copy.transform);
				copy.name = source.name + "(Clone)";
				if (position.HasValue) copy.transform.position = position.Value;
			}
			finally { PlayerLoop.SuspendAwake(was); }
			PlayerLoop.AwakeAll(copy.SelfAndDescendants(true));
			return (Object)map[original];
		}

		static GameObject MakeObjects(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name);
			go.layer = source.layer;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.SetParent(parent, false);
			if (!source.activeSelf) go.SetActive(false);
			foreach (Component c in source.components.Skip(1))
			{
				if (c.destroyed) continue;
				// A component that another one required may already be there.
				Component n = go.components.Skip(1).FirstOrDefault(x => x.GetType() == c.GetType() && !map.Values.Contains(x)) ?? go.AddComponent(c.GetType());
				map[c] = n;
				if (c is Behaviour b) ((Behaviour)n).enabled = b.enabled;
			}
			foreach (Transform child in source.transform.children)
			{
				MakeObjects(child.gameObject, go.transform, map);
				CopyTransform(child, (Transform)map[child]);
			}
			return go;
		}

		static void CopyTransform(Transform from, Transform to)
		{
			to.localPosition = from.localPosition;
			to.localScale = from.localScale;
			to.localEulerAngles = from.localEulerAngles;
		}

		static Object CloneAsset(Object original)
		{
			var copy = (Object)Activator.CreateInstance(original.GetType(), true);
			CopyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance), original.GetType());
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

		/// <summary>Copies the fields Unity serializes (public or [SerializeField]); the stand-ins' own types copy all their state.</summary>
		static void CopyFields(object from, object to, Dictionary<object, object> map, Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					bool serialized = IsEngineType(t) || f.IsPublic || f.IsDefined(typeof(SerializeField));
					if (!serialized || !Serializable(f.FieldType)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Delegate).IsAssignableFrom(t)) return false;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			// Nested containers such as int[][] or List<List<int>> pass this check and are copied,
			// while Unity does not serialize them.
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			if (t.IsValueType) return t.IsDefined(typeof(SerializableAttribute)) || IsEngineType(t);
			return t.IsClass && !t.IsAbstract && (t.IsDefined(typeof(SerializableAttribute), false) || IsEngineType(t)) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			switch (value)
			{
				// A null field stays null here, whereas Unity's deserializer fills a null field of
				// a plain serializable class with a new instance.
				case null: return null;
				case string _: return value;
				case Object o: return map.TryGetValue(o, out object mapped) ? mapped : o;
				case Array a:
					Array arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
					return arr;
				case IList list when value.GetType().IsGenericType:
					var copy = (IList)Activator.CreateInstance(value.GetType());
					foreach (object item in list) copy.Add(CopyValue(item, map));
					return copy;
			}
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || t.IsValueType) return value;
			// The map keeps a plain object shared by several fields shared in the copy; Unity,
			// without [SerializeReference], gives each field its own copy.
			if (map.TryGetValue(value, out object done)) return done;
			object obj = Activator.CreateInstance(t, true);
			map[value] = obj;
			CopyFields(value, obj, map, t);
			return obj;
		}
	}
}
