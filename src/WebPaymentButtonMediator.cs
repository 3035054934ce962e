/*
 * Hides its payment button view whenever ON_BROWSER_MOUSE_DOWN arrives, and listens only between
 * registration and removal. It makes no Init call on the view.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class WebPaymentButtonMediator : EventMediator
	{
		public WebPaymentButtonMediator ()
		{

		}

		[Inject]
		public WebPaymentButtonView view { get; set; }

		public override void OnRegister ()
		{
			dispatcher.AddListener ("ON_BROWSER_MOUSE_DOWN", HideButton);
		}

		public override void OnRemove ()
		{ 
			dispatcher.RemoveListener ("ON_BROWSER_MOUSE_DOWN", HideButton);
		}

		private void HideButton (IEvent evt)
		{
			view.Hide ();
		}
	}
}
