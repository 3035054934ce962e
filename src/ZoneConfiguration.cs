/*
 * AppZone builds a new SFSConfig on each read and returns its zone name.
 */
using GameNS;

namespace CoreNS {
	public class ZoneConfiguration : IZoneConfiguration
	{
		public ZoneConfiguration() { }

		public string AppZone {
			get {
				SFSConfig config = new SFSConfig();
				return config.ZoneName();
			}
		}
	}

}
