/*
 * Mediator that calls RankingMatchSummaryInfoView.Init on registration, which starts the ranking
 * requests.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class RankingMatchSummaryInfoMediator : EventMediator
	{
		[Inject]
		public RankingMatchSummaryInfoView view { get; set; }

		public override void OnRegister()
		{
			view.Init();
		}

		public override void OnRemove()
		{
		}
	}
}
