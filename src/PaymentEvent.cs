namespace CoreNS
{
    /// <summary>
    /// Events related to payments.
    /// </summary>
    public class PaymentEvent
    {
        /// <summary>
        /// Started payment process
        /// </summary>
        public const string PAYMENT_STARTED = "PAYMENT_STARTED";

        /// <summary>
        /// Validate start process of payment
        /// </summary>
        public const string PAYMENT_START_VALIDATED = "PAYMENT_START_VALIDATED";

        /// <summary>
        /// Finished a payment process
        /// </summary>
        public const string PAYMENT_COMPLETED = "PAYMENT_COMPLETED";
    }
}
