/*
 * String keys for two player events; each value equals the name of its constant.
 */
namespace CoreNS
{
    public class PlayerEvents
    {
        public const string PLAYER_INFO_READY = "PLAYER_INFO_READY";
        public const string PLAYER_NAMES_MATCH_READY = "PLAYER_NAMES_MATCH_READY";
    }
}
