/*
 * Mediator that only initialises its venue button view on registration.
 */
using strange.extensions.mediation.impl;

namespace CoreNS 
{
	public class SlotsVenueHomeButtonMediator : EventMediator
	{
		[Inject]
		public SlotsVenueHomeButtonView ButtonView { get; set;}

		public override void OnRegister()
		{
			ButtonView.Init ();
		}

		public override void OnRemove()
		{
		}
	}
}
