using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The chat widget; it only needs registering.
	/// </summary>
	public class ChatWidgetView : View
	{
	}
}
