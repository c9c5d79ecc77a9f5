/*
 * Attaches a display name, optional tooltip and horizontal spacing to a serialized field.
 */
using UnityEngine;


namespace I2
{
	public class RenameAttribute : PropertyAttribute
	{
		public readonly string Name;
		public readonly string Tooltip;
		public readonly int HorizSpace;

		public RenameAttribute(int hspace, string name, string tooltip = null)
		{
			Name = name;
			HorizSpace = hspace;
			Tooltip = tooltip;
		}

		/// <summary>
		/// Delegates with spacing 0.
		/// </summary>
		public RenameAttribute(string name, string tooltip = null) 				: this( 0, name, tooltip ) {}
	}
}
