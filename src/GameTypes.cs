/*
 * Short alias strings that identify each game. The URL classes key their lookups on these, and
 * GameZone compares against the same literal values. Only the first ten have URL entries; CHINCHON
 * and SLOTS have none.
 */
namespace CoreNS
{
    public class GameTypes
    {
        public const string POOL_8_BALL = "ba8";
        public const string POOL_9_BALL = "ba9";
        public const string CARAMBOLE   = "car";
        public const string CHESS       = "css";
        public const string CONNECT_4   = "co4";
        public const string PARCHIS     = "par";
        public const string DOMINOES    = "dom";
        public const string CHECKERS    = "che";
        public const string BRISCA      = "bri";
        public const string TUTE        = "tut";
        public const string CHINCHON    = "chi";
        public const string SLOTS       = "slo";

        public GameTypes()
        {
        }
    }
}
