using UnityEngine;


namespace I2
{
	/// <summary>
	/// Inspector attribute carrying a display name, an optional tooltip and a horizontal spacing
	/// value.
	/// </summary>
	public class RenameAttribute : PropertyAttribute
	{
		public readonly string Name;
		public readonly string Tooltip;
		public readonly int HorizSpace;
		
		public RenameAttribute (int hspace, string name, string tooltip = null )
		{
			Name = name;
			Tooltip = tooltip;
			HorizSpace = hspace;
		}

		/// <summary>
		/// Shorthand for the main constructor with a horizontal spacing of 0.
		/// </summary>
		public RenameAttribute (string name, string tooltip = null) : this(0, name, tooltip)
		{
		}
	}
}
