/*
 * Pairs a game player with a message string.
 */
namespace CoreNS
{
	public interface IPlayerMessage
	{
		IGamePlayer Player { get; }
		string Message { get; }
	}
}
