/*
 * Describes a venue by its name, bet, minimum level and VIP flag.
 */
namespace CoreNS
{
	public interface IVenue
	{
		string Name { get; }
		int Bet { get; }
		int MinimumLevel { get; }
		bool IsVip { get; }
	}
}
