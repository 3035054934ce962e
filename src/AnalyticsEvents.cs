/*
 * Defines the string event names sent to the analytics service. The constants fall into three
 * groups: ranking and online-user requests, entering or leaving limbo and starting matches, and
 * advertising outcomes. Only the string value reaches analytics, never the constant's name.
 */
namespace CoreNS
{
    public class AnalyticsEvents
    {
        /// <summary>
        /// Each value is the lower-case form of its constant name. Renaming a value splits the data
        /// already collected under the old event name.
        /// </summary>
        public const string USER_REQUEST_GENERAL_RANKING = "user_request_general_ranking";
        public const string USER_REQUEST_MONTHLY_RANKING = "user_request_monthly_ranking";
        public const string USER_REQUEST_COUNTRY_RANKING = "user_request_country_ranking";
        public const string USER_REQUEST_FRIENDS_RANKING = "user_request_friends_ranking";
        public const string USER_REQUEST_ONLINE_USERS = "user_request_online_users";

        public const string USER_GO_TO_LIMBO_BY_PLAY_NOW = "user_go_to_limbo_by_play_now";
        public const string USER_GO_TO_LIMBO_BY_CUSTOM_MATCH = "user_go_to_limbo_by_custom_match";
        public const string USER_EXIT_LIMBO = "user_exit_limbo";
        public const string USER_START_ONLINE_MATCH_FROM_LIMBO = "user_start_online_match_from_limbo";
        public const string USER_START_ONLINE_MATCH_FROM_REMATCH = "user_start_online_match_from_rematch";
        public const string USER_START_ONLINE_MATCH_FROM_CHALLENGE = "user_start_online_match_from_challenge";
        public const string USER_START_OFFLINE_MATCH = "user_start_offline_match";

        /// <summary>
        /// The rewarded-ad values say "reward", not "rewarded". For example, SHOW_REWARDED_AD sends
        /// "show_reward_ad", so reports must filter on that string.
        /// </summary>
        public const string SHOW_AD = "show_ad";
        public const string SHOW_REWARDED_AD = "show_reward_ad";
        public const string COMPLETE_AD = "complete_ad";
        public const string COMPLETE_REWARDED_AD = "complete_reward_ad";
        public const string SKIP_AD = "skip_ad";
        public const string FAIL_AD = "fail_ad";
        public const string FAIL_REWARDED_AD = "fail_reward_ad";
    }
}
