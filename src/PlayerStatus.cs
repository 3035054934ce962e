/*
 * Wraps a short status code and answers which state it is in by exact string comparison against
 * fixed two-letter codes.
 */
namespace CoreNS
{
	public class PlayerStatus : IPlayerStatus
	{
		private string status = "of";

		public PlayerStatus(string status)
		{
			this.status = status;
		}

		public bool IsOnline()
		{
			// Anything other than "of" counts as online, so the idle, match and spectator codes
			// all return true here.
			return !IsOffline();
		}

		public bool IsIdle()
		{
			return status.Equals("id");
		}

		public bool IsOffline() 
		{
			return status.Equals("of");
		}

		public bool IsOnOnlineMatch()
		{
			return status.Equals("om");
		}

		public bool IsOnOfflineMatch()
		{
			return status.Equals("fm");
		}

		public bool IsOnSpectator()
		{
			return status.Equals("sp");
		}

		public string Status{ 
			get { return status; }
		}
	}
}
