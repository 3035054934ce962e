namespace CoreNS
{
	/// <summary>
	/// Mediator of ChatZoneView, which reacts to no events.
	/// </summary>
	public class ChatZoneMediator : NullMediator
	{
	}
}
