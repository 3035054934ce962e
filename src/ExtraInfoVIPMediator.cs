/*
 * Mediator that calls ExtraInfoVIPView.Init on registration, which hides the popup and builds its
 * texts.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ExtraInfoVIPMediator : EventMediator
	{
			[Inject]
			public ExtraInfoVIPView view { get; set; }

			public override void OnRegister()
			{
					view.Init();
			}

			public override void OnRemove()
			{
			}

	}
}
