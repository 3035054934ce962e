/*
 * Adds to a product checks for free, VIP and per-player availability, and a bought flag that can
 * be set and reset.
 */
namespace CoreNS
{
	public interface IProduct : Purchasable, Activatable, Stockable
	{
		bool IsFree ();
		bool IsVipProduct ();
		bool IsPlayerAvailable (ISessionPlayer sessionPlayer);
		bool IsBuyed ();
		void SetAsBuyed();
		void ResetBuyStatus ();
	}
}
