/*
 * Saves and loads a normal and a custom game configuration, and saves a venue.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ILimboSession {
		void SaveConfiguration (IConfigGame config);
		void SaveCustomConfiguration (IConfigGame config);
		IConfigGame LoadConfiguration ();
		IConfigGame LoadCustomConfiguration ();
		void SaveVenue (IVenue venue);
	}
}
