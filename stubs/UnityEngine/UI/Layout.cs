// Stand-in for UnityEngine.UI ScrollRect and LayoutRebuilder: scroll position as a plain value, no layout math.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour
	{
		[SerializeField] float m_VerticalNormalizedPosition = 1f;

		/// <summary>0 is the bottom, 1 the top.</summary>
		public float verticalNormalizedPosition { get { return m_VerticalNormalizedPosition; } set { m_VerticalNormalizedPosition = value; } }
	}

	public static class LayoutRebuilder
	{
		/// <summary>Nothing is laid out here: positions stay the plain values they were given.</summary>
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
	}
}
