/*
 * Pairs a reported player with the reason for the report.
 */
namespace CoreNS
{
	public interface IReportPlayer
	{
		IPlayer ReportedPlayer { get; }
		string Reason { get; }
	}
}
