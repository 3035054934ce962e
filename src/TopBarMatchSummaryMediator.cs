/*
 * Mediator for the summary top bar. Its hooks are empty, so MatchSummaryView sets the bar up by
 * calling Init and RenderEarned.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class TopBarMatchSummaryMediator : EventMediator
	{
		[Inject]
		public TopBarMatchSummaryView view { get; set; }

		public override void OnRegister()
		{
		}

		public override void OnRemove()
		{
		}
	}
}
