/*
 * Read-only entry in an online player list: a user id, a score and a status string, all fixed by
 * the constructor.
 */
namespace CoreNS
{
	public class PlayerOnlineListData : IPlayerOnlineListData
	{
		private string userId;
		private int score;
		private string playerStatus;

		public PlayerOnlineListData (string userId, int score, string playerStatus) {
			this.userId = userId;
			this.score = score;
			this.playerStatus = playerStatus;
		}

		public string UserId {
			get{ return userId; }
		}

		public int Score {
			get{ return score; }
		}

		public string PlayerStatus {
			get{ return playerStatus; }
		}
	}
}
