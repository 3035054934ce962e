/*
 * Gives a config option's number of players and whether they play as couples.
 */
namespace CoreNS
{
	public interface IPlayersMode: IConfigOption
	{
		int GetNumberPlayers();
		bool IsCouples();
	}
}
