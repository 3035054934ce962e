namespace CoreNS
{
	/// <summary>
	/// Mediator of SlotsDigitalLabelBackgroundView, which reacts to no events.
	/// </summary>
	public class SlotsDigitalLabelBackgroundMediator : NullMediator
	{
	}
}
