/*
 * Base for venue top bars, which must supply Init and a Render method.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public abstract class SlotsVenueTopBarView : View
	{
		public abstract void Init ();

		public abstract void Render ();
	}
}
