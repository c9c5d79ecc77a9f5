// Stand-in for UnityEngine.Transform and RectTransform: the hierarchy, sibling order, plain positions.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
		public Vector3 forward { get { return Vector3.forward; } }
		public Vector3 up { get { return Vector3.up; } }
		public Vector3 right { get { return Vector3.right; } }

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentTransform) return;
			Vector3 world = position;
			bool wasActive = gameObject.activeInHierarchy;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			else gameObject.sceneName = SceneManagement.SceneManager.activeSceneName;
			if (worldPositionStays) position = world;
			bool nowActive = gameObject.activeInHierarchy;
			if (wasActive != nowActive) PlayerLoop.HierarchyActivationChanged(gameObject, nowActive);
		}

		internal void Detach() { if (parentTransform != null) parentTransform.children.Remove(this); parentTransform = null; }

		public Transform GetChild(int index) { return children[index]; }
		public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }
		public void SetSiblingIndex(int index)
		{
			if (parentTransform == null) return;
			List<Transform> list = parentTransform.children;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public void DetachChildren() { foreach (Transform c in children.ToArray()) c.SetParent(null); }
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentTransform) if (t == p) return true; return false; }

		/// <summary>Finds a child by name, or by path ("a/b") below this transform.</summary>
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children) if (c.gameObject.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string n) { return Find(n); }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo) { localPosition += translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo) { localEulerAngles += eulers; }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void LookAt(Transform target) { }
		public void LookAt(Vector3 worldPosition) { }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
		public Vector3 anchoredPosition3D { get; set; }
		public Vector2 sizeDelta { get; set; }
		public Vector2 anchorMin { get; set; }
		public Vector2 anchorMax { get; set; }
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 offsetMin { get; set; }
		public Vector2 offsetMax { get; set; }
		public Rect rect { get { return new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y); } }

		public enum Axis { Horizontal, Vertical }
		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			sizeDelta = axis == Axis.Horizontal ? new Vector2(size, sizeDelta.y) : new Vector2(sizeDelta.x, size);
		}
		public void ForceUpdateRectTransforms() { }
	}
}
