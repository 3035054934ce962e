namespace CoreNS
{
	/// <summary>
	/// Mediator of ChatWidgetBarView, which reacts to no events.
	/// </summary>
	public class ChatWidgetBarMediator : NullMediator
	{
	}
}
