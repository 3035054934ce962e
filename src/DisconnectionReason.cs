/*
 * Holds a reason string that is set once in the constructor and is only readable afterwards,
 * through IDisconnectionReason.
 */
namespace CoreNS
{
	public class DisconnectionReason : IDisconnectionReason
	{
		private string reason;

		public DisconnectionReason (string reason)
		{
			this.reason = reason;
		}

		public string Reason {
			get {
				return this.reason;
			}
		}
	}
}
