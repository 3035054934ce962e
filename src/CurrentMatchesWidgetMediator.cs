/*
 * Mediator that starts the running-matches widget by calling its view's Init when registered;
 * removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CurrentMatchesWidgetMediator : EventMediator
	{

		[Inject]
		public CurrentMatchesWidgetView view{ get; set; }

		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{

		}
	}
}
