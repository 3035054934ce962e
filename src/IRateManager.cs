/*
 * Rates the app on Android or iOS, or sends a negative opinion with a reason.
 */
namespace CoreNS
{
	public interface IRateManager
	{
		void RateOnAndroid ();
		void RateOnIos ();
		void SendBadAppOpinion (string reason);
	}
}
