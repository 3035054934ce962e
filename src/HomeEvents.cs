/*
 * Event-name constants that RateAppViewService dispatches to request the Android or iOS rate
 * panel.
 */
namespace CoreNS
{
	public class HomeEvents
	{
        public const string OPEN_RATE_ANDROID = "OPEN_RATE_ANDROID";
        public const string OPEN_RATE_IOS = "OPEN_RATE_IOS";
		public HomeEvents ()
		{}
	}
}
