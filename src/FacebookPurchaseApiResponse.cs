/*
 * Data holder pairing a callback id with a purchase request response.
 */
namespace CoreNS
{
	public class FacebookPurchaseApiResponse
	{
		public string callback_id { get; set; }
		public FacebookPurchaseRequest response { get; set; }
	}

}
