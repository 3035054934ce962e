/*
 * Modal wait screen shown while a payment runs. Show activates it, hides both buttons, dispatches
 * BLUR_ON and schedules the close button after a delay. Hide deactivates it and dispatches
 * BLUR_OFF. Once a payment start is validated, ShowStartPaymentButton builds the payment URL and
 * reveals both the start button and the close button.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class WebWaitPaymentView: EventView
	{
		public UIButton closeButton;
		public UIButton StartPaymentButton;
		private bool isShown;
		private int timeoutId;
		private string paymentUrl = string.Empty;

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }

		[Inject]
		public ISFSConfig sfsConfig { get; set; }

		[Inject]
		public ILanguageNormalizer languageNormalizer { get; set; }

		[Inject]
		public ISession session { get; set; }

		public WebWaitPaymentView ()
		{
		}

		public void Init ()
		{
			isShown = false;
			timeoutId = -1;
			Hide ();
		}

		public void InitPayment (IOrder order)
		{
			Show ();
		}

		public void FinishPayment ()
		{
			Close ();
		}

		public void Close ()
		{
			Hide ();
		}

		public void HidePaymentButton ()
		{
			MySprite.Deactivate (StartPaymentButton);
		}

		public void ShowStartPaymentButton (StartPaymentResponse paymentResponse)
		{
			var locale = languageNormalizer.TranslateToLocale (session.Settings.Language);
			// English gets no locale segment, and any other locale becomes one path segment. For
			// example, es gives base/es/payment/start/token.
			if (locale == "en") {
				locale = string.Empty;
			} else {
				locale = "/" + locale;
			}
			paymentUrl = sfsConfig.AssetsBundleUrl () + locale + "/payment/start/" + paymentResponse.token;
			MySprite.Activate (StartPaymentButton);
			ShowCloseButton ();
		}

		public void ExecutePayment ()
		{

		}

		public void EnableOpenLink ()
		{
		}

		public void DisableOpenLink ()
		{
		}

		public void StartRedirect ()
		{
		}

		private void Show ()
		{
			isShown = true;
			MySprite.Activate (gameObject);
			MySprite.Deactivate (closeButton.gameObject);
			HidePaymentButton ();
			MySprite.setY (gameObject, 0f);
			contextDispatcher.Dispatch ("BLUR_ON");
			// Runs after a delay of 1500. ShowCloseButton checks isShown, so a view hidden in the
			// meantime does not get its close button back.
			timeoutId = MyTimer.setTimeout(() => {
				ShowCloseButton();
			}, 1500);
		}

		private void Hide ()
		{
			isShown = false;
			MySprite.Deactivate (gameObject);
			contextDispatcher.Dispatch ("BLUR_OFF");
		}

		private void ShowCloseButton ()
		{
			if (!isShown) {
				return;
			}
			MySprite.Activate (closeButton.gameObject);
		}
	}
}
