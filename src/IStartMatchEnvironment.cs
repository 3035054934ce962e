
/*
 * Exposes the session player's ranking at the start of a match.
 */
namespace CoreNS
{
	public interface IStartMatchEnvironment
	{
		IUserRanking SessionPlayerRanking { get; }
	}
}
