/*
 * Event keys sent through the context dispatcher; SlotsConsoleStatus raises the two console keys
 * when its values change.
 */
namespace CoreNS
{
	public class SlotsVenueEvents
	{		
		public const string CONSOLE_SETTINGS_CHANGED = "CONSOLE_SETTINGS_CHANGED";

		public const string CONSOLE_PRIZE_CHANGED = "CONSOLE_PRIZE_CHANGED";

		public const string USER_STATUS_UPDATED = "USER_STATUS_UPDATED";

		public const string SHARED_STATUS_UPDATED = "USER_STATUS_UPDATED";
	}
}
