/*
 * String constants for the settings modes: two private chat values, three challenge values and two
 * friendship notification values, each equal to its own name.
 */
namespace CoreNS
{
	public class SettingsType
	{
		public const string PRIVATE_CHAT_DISABLE = "PRIVATE_CHAT_DISABLE";
		public const string PRIVATE_CHAT_FRIENDS_ONLY = "PRIVATE_CHAT_FRIENDS_ONLY";

		public const string CHALLENGE_DISABLE = "CHALLENGE_DISABLE";
		public const string CHALLENGE_FRIENDS_ONLY = "CHALLENGE_FRIENDS_ONLY";
		public const string CHALLENGE_ALL = "CHALLENGE_ALL";

		public const string FRIENDSHIP_NOTIFICATION_DISABLE = "FRIENDSHIP_NOTIFICATION_DISABLE";
		public const string FRIENDSHIP_NOTIFICATION_ALL = "FRIENDSHIP_NOTIFICATION_ALL";

		public SettingsType ()
		{
		}
	}
}
