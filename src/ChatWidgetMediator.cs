namespace CoreNS
{
	/// <summary>
	/// Mediator of ChatWidgetView, which reacts to no events.
	/// </summary>
	public class ChatWidgetMediator : NullMediator
	{
	}
}
