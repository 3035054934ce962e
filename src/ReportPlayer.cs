/*
 * Holds an immutable pairing of a reported player with the reason text given for the report.
 */
namespace CoreNS
{
	public class ReportPlayer : IReportPlayer
	{
		private IPlayer reportedPlayer;

		private string reason;

		public IPlayer ReportedPlayer
		{
			get
			{
				return reportedPlayer;
			}
		}

		public string Reason
		{
			get
			{
				return reason;
			}
		}

		public ReportPlayer(IPlayer reportedPlayer, string reason)
		{
			this.reportedPlayer = reportedPlayer;
			this.reason = reason;
		}
	}
}
