using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The bar of the chat widget; it only needs registering.
	/// </summary>
	public class ChatWidgetBarView : View
	{
	}
}
