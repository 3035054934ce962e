/*
 * Builds the share URL for a game by joining a host, an optional language path segment and a path
 * for each game. The language is turned into a locale by LanguageNormalizer, and the game path is
 * looked up by its GameTypes alias.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class FacebookShareGameUrl
    {
        private const string HOST        = "https://www.boardly.example";
        private const string POOL_8_BALL = "/share/fb/ba8";
        private const string POOL_9_BALL = "/share/fb/ba9";
        private const string CARAMBOLE   = "/share/fb/car";
        private const string CHESS       = "/share/fb/css";
        private const string CONNECT_4   = "/share/fb/co4";
        private const string PARCHIS     = "/share/fb/par";
        private const string DOMINOES    = "/share/fb/dom";
        private const string CHECKERS    = "/share/fb/che";
        private const string BRISCA      = "/share/fb/bri";
        private const string TUTE        = "/share/fb/tut";

        public FacebookShareGameUrl()
        {
        }

        public static string GetAppUrl(string gameAlias, string language)
        {
            LanguageNormalizer normalizer = new LanguageNormalizer();

            string locale = normalizer.TranslateToLocale(language);

            // English gets no segment, so its URL is the host plus the game path. Any other locale
            // becomes a segment that starts with a slash: "Spanish" becomes "es", giving HOST +
            // "/es" + "/share/fb/css" for chess.
            if(locale == "en") 
            {
                locale = string.Empty;
            } 
            else 
            {
                locale =  "/" + locale;
            }

            var appUrlByGameType = new Dictionary<string, string>
            {
                { GameTypes.POOL_8_BALL, POOL_8_BALL },
                { GameTypes.POOL_9_BALL, POOL_9_BALL },
                { GameTypes.CARAMBOLE,   CARAMBOLE },
                { GameTypes.CHESS,       CHESS },
                { GameTypes.CONNECT_4,   CONNECT_4 },
                { GameTypes.PARCHIS,     PARCHIS },
                { GameTypes.DOMINOES,    DOMINOES },
                { GameTypes.CHECKERS,    CHECKERS },
                { GameTypes.BRISCA,      BRISCA },
                { GameTypes.TUTE,        TUTE }
            };

            // An alias with no entry, such as GameTypes.SLOTS, throws KeyNotFoundException.
            return HOST + locale + appUrlByGameType[gameAlias];
        }
    }
}
