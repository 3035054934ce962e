/*
 * Holds a score for a zone alias, with its amount and level. IncreaseScore returns an IScore
 * rather than returning void.
 */
namespace CoreNS
{
	public interface IScore
	{
		string ZoneAlias { get; }
		long Amount { get; }
		int Level { get; }
		IScore IncreaseScore (long scoreToIncrease);
	}
}
