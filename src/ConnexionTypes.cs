/*
 * Integer codes for the three connection modes: online, offline, replay.
 */
namespace CoreNS
{
	public class ConnexionTypes
	{
		public const int ONLINE = 0;
		public const int OFFLINE = 1;
		public const int REPLAY = 2;

		public ConnexionTypes ()
		{
		}
	}
}
