/*
 * Maps player status names to short string codes; the class holds only constants.
 */
namespace CoreNS
{
	public class PlayerStatusType
	{
		public const string OFFLINE = "of";
		public const string IDLE = "id";
		public const string OFFLINE_MATCH = "fm";
		public const string ONLINE_MATCH = "om";
		public const string SPECTATOR = "sp";

		public PlayerStatusType ()
		{
		}
	}
}
