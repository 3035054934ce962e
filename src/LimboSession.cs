/*
 * Holds a game configuration, an optional custom configuration and a venue between save and load
 * calls. Loading copies the saved venue onto the configuration, so SaveVenue must run before a
 * load for that venue to appear.
 */
using UnityEngine;

namespace CoreNS
{
	public class LimboSession : ILimboSession
	{
		private IConfigGame config;
		private IConfigGame customConfig;
		private IVenue venue;

		public LimboSession ()
		{
		}

		public void SaveConfiguration (IConfigGame config)
		{
			this.config = config;
		}

		public void SaveCustomConfiguration (IConfigGame config)
		{
			this.customConfig = config;
		}

		public IConfigGame LoadConfiguration ()
		{
			config.SetVenue(LoadVenue());
			return config;
		}

		/// <summary>
		/// If no custom configuration was saved, this returns null and no venue is set.
		/// </summary>
		public IConfigGame LoadCustomConfiguration ()
		{
			if(customConfig != null)
			{
				customConfig.SetVenue(LoadVenue());
			}

			return customConfig;
		}

		public void SaveVenue (IVenue venue)
		{
			this.venue = venue;
		}

		private IVenue LoadVenue()
		{
			return this.venue;
		}
	}
}
