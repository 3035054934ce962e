/*
 * Holds event name constants for product activation; each value equals its constant's name.
 */
namespace CoreNS
{
	public class ProductEvents
	{
		
		//////////////////////////////
		// EVENTS
		//////////////////////////////
		
		public const string ACTIVATE_PRODUCT = "ACTIVATE_PRODUCT";
		public const string DEACTIVATE_PRODUCT = "DEACTIVATE_PRODUCT";
		
		public ProductEvents ()
		{
		}
	}
}
