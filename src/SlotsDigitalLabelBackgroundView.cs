using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Background of a slots digital label; it only needs registering.
	/// </summary>
	public class SlotsDigitalLabelBackgroundView : View
	{
	}
}
