/*
 * Holds string identifiers for gift kinds as constants; the class has no state and its constructor
 * does nothing.
 */
namespace CoreNS
{
	public class GiftType
	{
		public const string MINISLOTS_FREE_SPIN = "minislots_free_spin";
		public const string LOGIN_ON_MOBILE = "login_on_mobile";
		public const string FACEBOOK_INVITE_APP_10_FRIENDS = "facebook_invite_10";
		public const string FACEBOOK_INVITE_APP_50_FRIENDS = "facebook_invite_50";

		public GiftType ()
		{
		}
	}
}
