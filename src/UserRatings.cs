/*
 * Tracks per-store rating state as strings. A store counts as rated only when its status equals
 * "RATED", so null and "NONE" both read as not rated.
 */
namespace CoreNS
{
    public class UserRatings
    {
        private const string RATED = "RATED";
        private const string NONE = "NONE";

        public UserRatings()
		{
        }

        public string googlePlayStatus { get; set; }

        public string iosStatus { get; set; }

        public bool HasRateOnGooglePlay(){
            return RATED == googlePlayStatus;
        }

        /// <summary>
        /// Marking is one-way: no member sets the status back.
        /// </summary>
        public void RateOnGooglePlay() {
            googlePlayStatus = RATED;
        }

        public bool HasRateOnIos()
        {
            return RATED == iosStatus;
        }

        public void RateOnIos()
        {
            iosStatus = RATED;
        }
    }
}
