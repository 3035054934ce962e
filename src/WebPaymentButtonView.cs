/*
 * Payment button that deactivates itself on Hide and passes hover changes to the wait view's link
 * toggles.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class WebPaymentButtonView : EventView
	{
		public WebWaitPaymentView webWaitPaymentView;

		public WebPaymentButtonView ()
		{

		}

		/// <summary>
		/// Hovering over the button enables the wait view's link, and leaving it disables the link.
		/// </summary>
		private void OnHover (bool isOver)
		{
			if (isOver) {
				webWaitPaymentView.EnableOpenLink ();
			} else {
				webWaitPaymentView.DisableOpenLink ();
			}
		}

		public void Hide ()
		{
			MySprite.Deactivate (gameObject);
			webWaitPaymentView.DisableOpenLink ();
		}
	}
}
