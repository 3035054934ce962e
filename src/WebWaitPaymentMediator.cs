/*
 * Routes payment events to the wait view. A started payment shows it, a validated start reveals
 * the start-payment button, completion closes it, and a browser mouse-down hides the button. Init
 * runs before the listeners are added, so the view starts hidden.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class WebWaitPaymentMediator : EventMediator
	{

		public WebWaitPaymentMediator ()
		{

		}

		[Inject]
		public WebWaitPaymentView view { get; set; }

		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
			dispatcher.AddListener ("PAYMENT_STARTED", InitPayment);
			dispatcher.AddListener ("PAYMENT_COMPLETED", FinishPayment);
			dispatcher.AddListener ("PAYMENT_START_VALIDATED", PaymentValidated);
			dispatcher.AddListener ("ON_BROWSER_MOUSE_DOWN", OnMouseDown);
		}

		public override void OnRemove ()
		{
			dispatcher.RemoveListener ("PAYMENT_STARTED", InitPayment);
			dispatcher.RemoveListener ("PAYMENT_COMPLETED", FinishPayment);
			dispatcher.RemoveListener ("PAYMENT_START_VALIDATED", PaymentValidated);
			dispatcher.RemoveListener ("ON_BROWSER_MOUSE_DOWN", OnMouseDown);
		}

		private void InitPayment (IEvent evt)
		{
			var order = (IOrder)evt.data;
			// Inside a Facebook iframe, a started payment does not show the wait view.
			if (platformInfo.IsFacebookIframe ()) {
				return;
			}
			view.InitPayment (order);
		}

		private void FinishPayment (IEvent evt)
		{
			view.FinishPayment ();
		}

		private void PaymentValidated (IEvent evt)
		{
			// The event data must be a StartPaymentResponse, or the cast throws.
			var paymentResponse = (StartPaymentResponse)evt.data;
			view.ShowStartPaymentButton (paymentResponse);
		}

		private void OnMouseDown (IEvent evt)
		{
			view.HidePaymentButton ();
		}
	}
}
