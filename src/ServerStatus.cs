/*
 * Holds a maintenance flag, false at construction, that IsUnderMaintenance reports; its two
 * setters are private.
 */
namespace CoreNS
{
	public class ServerStatus : IServerStatus
	{
		private bool isUnderMaintenance = false;

		public ServerStatus ()
		{
		}

		public bool IsUnderMaintenance() {
			return isUnderMaintenance;
		}

		private void StartUnderMaintenance() {
			isUnderMaintenance = true;
		}

		private void StopUnderMaintenance() {
			isUnderMaintenance = true;
		}

	}
}
