/*
 * Defines two event name strings, SPIN and OPEN, each built from the class name and the action.
 */
namespace CoreNS
{
	using strange.extensions.signal.impl;

	public class MiniSlotsEvents
	{
		public const string SPIN = "MiniSlotsEvents_SPIN";
		public const string OPEN = "MiniSlotsEvents_OPEN";

		public MiniSlotsEvents()
		{
		}
	}
}
