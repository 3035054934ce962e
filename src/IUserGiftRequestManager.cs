
/*
 * Requests pending gifts, opens them automatically or one at a time by name and payload, and
 * checks whether one is pending. It also decides whether to request a mobile login gift and
 * requests it.
 */
namespace CoreNS
{
	public interface IUserGiftRequestManager
	{
		void RequestPendingGifts ();
		void OpenAutomaticPendingGifts ();
		bool IsGiftPending (string giftName, string payload);
		void OpenGift (string giftName, string payload);
		bool HasToRequestLoginMobileGift ();
		void RequestLoginMobileGift ();
	}
}
