/*
 * Event key that DesignManager dispatches whenever a primary or secondary design is activated.
 */
namespace CoreNS
{
	public class DesignEvents
	{
		public const string CHANGE_DESIGN = "ON_CHANGE_DESIGN";
	}
}
