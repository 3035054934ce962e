/*
 * Internal product IDs used as Unity IAP product IDs and compared with RealProduct names when
 * orders are checked.
 */
namespace CoreNS
{

	public class RealProductTypes
	{
		
		public static string COIN_10_K				= "coin_10k";
		public static string COIN_40_K				= "coin_40k";
		public static string COIN_100_K				= "coin_100k";
		public static string COIN_250_K				= "coin_250k";
		public static string COIN_1_M				= "coin_1M";
		public static string COIN_5_M				= "coin_5M";

		
		public static string VIP_SUBSCRIPTION		= "vip_subscription";
		public static string PREMIUM_SUBSCRIPTION	= "premium_subscription";
		/// <summary>
		/// Only ApplePaymentManager accepts this name; the Android and Web managers reject it in
		/// validateOrder.
		/// </summary>
		public static string IOS_VIP_SUBSCRIPTION	= "ios_vip_subscription";

	}

}
