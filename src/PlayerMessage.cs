/*
 * Immutable pairing of a game player with a text message from that player.
 */
namespace CoreNS
{
	public class PlayerMessage : IPlayerMessage
	{
		
		private IGamePlayer player;
		private string message;

		public PlayerMessage (IGamePlayer player, string message)
		{
			this.player = player;
			this.message = message;
		}

		public IGamePlayer Player {
			get{ return player; }
		}

		public string Message {
			get{ return message; }
		}
	}
}
