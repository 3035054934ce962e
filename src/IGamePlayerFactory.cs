/*
 * Creates offline human or CPU players by username, or online players from a PlayerDto.
 */
namespace CoreNS
{
	public interface IGamePlayerFactory  {
		IGamePlayer CreateOfflineHumanPlayer (string username);
		IGamePlayer CreateOfflineCpuPlayer (string username);
		IGamePlayer CreateOnlinePlayer (PlayerDto playerDto);
	}
}
