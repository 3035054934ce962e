/*
 * Pairs a player with a ranking callback and fires the callback only for a ranking whose user id
 * equals the player's. HighscoreProvider uses the return value to drop answered requests.
 */
namespace CoreNS
{
    public class RankingBufferRequest
    {
        private IPlayer player;
        private RankingCallback callback;

        public RankingBufferRequest(IPlayer player, RankingCallback callback)
        {
            this.player = player; 
            this.callback = callback;
        }

        public IPlayer Player
        {
            get { return player; } 
        }

        public bool InvokeIfMatches(IUserRanking userRanking)
        {
            if (!Matches(userRanking))
            {
                return false;
            }

            // Returns true after invoking so the caller can remove this request; a ranking that
            // does not match leaves it waiting.
            callback.Invoke(userRanking);
            return true;
        }

        private bool Matches(IUserRanking userRanking)
        {
            return Player.UserId.Equals(userRanking.UserId);
        }
    }
}
