using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Mediator with no behaviour; it exists to bind the row view in the context.
	/// </summary>
	public class RankingRowMatchSummaryInfoMediator : EventMediator
	{
		[Inject]
		public RankingRowMatchSummaryInfoView view { get; set; }

		public override void OnRegister()
		{
		}

		public override void OnRemove()
		{
		}
	}
}
