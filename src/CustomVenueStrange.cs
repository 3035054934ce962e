/*
 * Scene root that creates and starts CustomVenueContext in Awake.
 */
using UnityEngine;

namespace CoreNS
{
	public class CustomVenueStrange : ContextViewBase
	{
		public GameObject panelLoaderGameObjectBase;

		void Awake ()
		{
			context = new CustomVenueContext (this, true);
			context.Start ();
		}
	}
}
