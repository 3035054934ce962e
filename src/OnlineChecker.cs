/*
 * Treats a player as online in the game only when its zone alias equals the injected config's zone
 * name and the player itself reports online.
 */
using strange.extensions.promise.api;
using System;

namespace CoreNS
{
    public class OnlineChecker : IOnlineChecker
    {
        [Inject]
        public ISFSConfig sfsConfig { get; set; }

        public OnlineChecker()
        {
        }

        public bool IsOnlineInGame(IPlayer player)
        {
            return player.ZoneAlias.Equals(sfsConfig.ZoneName()) && player.IsOnline();
        }
    }
}
