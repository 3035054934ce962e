/*
 * Records score and coin results for each player, keyed by username, and answers zero for a player
 * who has no entry.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class MatchCalculation : IMatchCalculation
    {
        private Dictionary<string, int> scores = new Dictionary<string, int>();
        private Dictionary<string, Coin> coins = new Dictionary<string, Coin>();

        public MatchCalculation ()
        {
        }

        public int GetScoreEarned(IPlayer player){
            if(!scores.ContainsKey(player.Username)){
                return 0;
            }

            return scores[player.Username];
        }

        public Coin GetCoinsEarned(IPlayer player){
            if(!coins.ContainsKey(player.Username)){
                // A new Coin(0) is made on each miss, so this never returns null.
                return new Coin (0);
            }
            
            return coins[player.Username];
        }

        public void SetScore (IPlayer player, int points)
        {
            // Dictionary.Add throws ArgumentException when the username already has a score, so
            // each player can be set once per instance; SetCoins behaves the same.
            scores.Add(player.Username,points);
        }

        public void SetCoins (IPlayer player, int amountCoins)
        {
            coins.Add(player.Username,new Coin (amountCoins));
        }

    }
}
