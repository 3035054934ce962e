/*
 * Pairs a subscription id with a product name, tagged with SfsConvert keys A and B.
 */
namespace CoreNS
{
    public class FacebookSubscriptionPayment
    {
        public FacebookSubscriptionPayment()
        {
        }

        [SfsConvert("A")]
        public string subscriptionId { get; set; }
        [SfsConvert("B")]
        public string productName { get; set; }
    }
}
