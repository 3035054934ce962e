/*
 * Mediator that calls MatchSummaryView.Init as soon as the view registers, which starts the whole
 * summary animation.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class MatchSummaryMediator : EventMediator
	{
		[Inject]
		public MatchSummaryView view { get; set; }

		public override void OnRegister()
		{
			view.Init();
		}

		public override void OnRemove()
		{
		}
	}
}
