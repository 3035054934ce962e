/*
 * Holds what the server returns after login: guest and match flags, bonus amounts, player data and
 * settings as strings, friend, blocked and chat lists, products, ratings, gifts, tokens and
 * free-coin slot state.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class LoginResult
    {
        public LoginResult()
        {
        }

        public bool isGuest { get; set; }
        public string playerData { get; set; }
        /// <summary>
        /// The bonus amounts are stored apart from the hasLoginBonus and hasVipBonus flags and are
        /// not derived from them.
        /// </summary>
        public int loginBonus { get; set; }
        public int vipBonus { get; set; }
        public bool hasLoginBonus { get; set; }
        public bool hasVipBonus { get; set; }
        public bool isPlayingMatch { get; set; }
        public string products { get; set; }
        public List<string> activeProducts { get; set; }
        public List<string> friendIds { get; set; }
        public List<string> blockedIds { get; set; }
        public List<string> chatMessages { get; set; }
        public string sortPhrases { get; set; }
        public string settings { get; set; }
        public List<RealProduct> realProducts { get; set; }
        public List<string> errors { get; set; }
        public string sessionToken { get; set; }
        public string facebookBusinessToken { get; set; }
        public string email { get; set; }
        public UserRatings userRatings { get; set; }
        public List<UserGift> userGifts { get; set; }
        public bool canGetSlotsFreeCoins { get; set; }
        public int nextSlotsFreeCoins { get; set; }

        /// <summary>
        /// A null errors list counts as no errors, as does an empty one; only a list with at least
        /// one entry makes this true.
        /// </summary>
        public bool hasErrors()
        {
            if (errors != null && errors.Count > 0)
            {
                return true;
            }

            return false;
        }
    }
}
