// Blank placeholders for the inspector fields a scene leaves empty: Unity would have the scene's objects and art there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Placeholders
{
	static readonly Assembly game = typeof(Services).Assembly;

	/// <summary>
	/// Fills every empty serialized field of the game's components below the roots: a string gets "", a list an empty
	/// list, a serializable class a new one, a GameObject or an engine component a child object of that kind (a blank
	/// prefab where the field names a prefab), art a blank asset, and a game component the scene's own one if there is one.
	/// </summary>
	public static void Fill(params GameObject[] roots)
	{
		foreach (GameObject root in roots)
			foreach (MonoBehaviour mb in root.GetComponentsInChildren<MonoBehaviour>(true).Where(m => m.GetType().Assembly == game).ToArray())
				FillObject(mb, mb.gameObject, root.IsAsset);
	}

	static void FillObject(object target, GameObject owner, bool inPrefab)
	{
		for (Type t = target.GetType(); t != null && t.Assembly == game; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
				object value = f.GetValue(target);
				if (value is UnityEngine.Object o ? o != null : value != null) continue;
				object made = Make(f.FieldType, f.Name, owner, inPrefab);
				if (made != null) f.SetValue(target, made);
			}
	}

	static object Make(Type type, string name, GameObject owner, bool inPrefab)
	{
		if (type == typeof(string)) return "";
		if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
		if (type == typeof(GameObject)) return Child(name, owner, null);
		if (typeof(Component).IsAssignableFrom(type))
		{
			if (type.Assembly == game) return inPrefab ? null : SameScene(UnityEngine.Object.FindObjectsOfType(type), owner);
			if (type.IsAbstract) return null;
			return type == typeof(Transform) || type == typeof(RectTransform) ? Child(name, owner, null).transform : Child(name, owner, type).GetComponent(type);
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(type)) return type.IsAbstract ? null : Activator.CreateInstance(type, true);
		if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null && type.Assembly == game)
		{
			object made = Activator.CreateInstance(type);
			FillObject(made, owner, inPrefab);
			return made;
		}
		return null;
	}

	/// <summary>A scene's field can only point at an object of the same scene.</summary>
	static UnityEngine.Object SameScene(UnityEngine.Object[] found, GameObject owner)
	{
		return found.Cast<Component>().FirstOrDefault(c => c.gameObject.scene.name == owner.scene.name);
	}

	static GameObject Child(string name, GameObject owner, Type component)
	{
		Type[] components = component == null ? Type.EmptyTypes : new[] { component };
		if (name.Contains("Prefab")) return PlayerLoop.Prefab(name, components);
		var go = new GameObject(name, components);
		go.transform.SetParent(owner.transform, false);
		return go;
	}
}
