/*
 * Turns a finished match into a score and a coin award for each player. Calculate walks the four
 * position lists of the match result. Each player gets a score from a table indexed by finishing
 * position, multiplied by a base taken from the venue bet. Only first-position players get coins,
 * and everyone else is set to zero. Offline matches give a zero score base and zero coins.
 */
namespace CoreNS
{
    public class FinishMatchCalculator : IFinishMatchCalculator
    {
        private const int FIRST_POSITION_INDEX = 0;
        private const int SECOND_POSITION_INDEX = 1;
        private const int THIRD_POSITION_INDEX = 2;
        private const int FOURTH_POSITION_INDEX = 3;

        /// <summary>
        /// SCORE_BASE divides the venue bet to give the multiplier for the score tables.
        /// COMMISSION_PERCENTAJE is the share taken off the first-position coin award.
        /// </summary>
        public readonly int   SCORE_BASE = 100;
        public readonly float COMMISSION_PERCENTAJE = 0.25f;

        /// <summary>
        /// Score tables are indexed by finishing position, so a table needs an entry for every
        /// position index it is used with. The two-player table has entries only for indexes 0 and
        /// 1.
        /// </summary>
        public readonly int[] TWO_PLAYER_SCORES = new int[] {100, 20};
        public readonly int[] THREE_PLAYER_SCORES = new int[] {200, 30, 10};
        public readonly int[] FOUR_PLAYER_SCORES = new int[4] {300, 50, 30, 10};
        public readonly int[] DRAW_SCORES = new int[4] {40, 40, 40, 40};

        public FinishMatchCalculator()
        {
        }

        public IMatchCalculation Calculate(IMatchFinishInfo matchFinishInfo)
        {
            int score;
            MatchCalculation matchCalculation = new MatchCalculation();

            IMatch match      = matchFinishInfo.Match;
            IMatchResult matchResult = matchFinishInfo.MatchResult;

            bool isOffline  = match.IsOffline();
            bool isCouples  = match.IsCouplesMode();
            int numPlayers     = match.PlayersMode.GetNumberPlayers();

            // Each player listed first gets the full figure from CalculateFirstPositionCoins. In a
            // draw or a couples win, every winner receives that same amount.
            foreach(var player in matchResult.FirstPositionPlayers)
            {
                score = CalculateScore(match.Venue, isOffline, isCouples, numPlayers, matchResult.IsDraw(), FIRST_POSITION_INDEX);
                matchCalculation.SetScore(player, score);

                matchCalculation.SetCoins(player, CalculateFirstPositionCoins(match, matchResult));
            }

            foreach(var player in matchResult.SecondPositionPlayers)
            {
                score = CalculateScore(match.Venue, isOffline, isCouples, numPlayers, matchResult.IsDraw(), SECOND_POSITION_INDEX);
                matchCalculation.SetScore(player, score);

                matchCalculation.SetCoins(player, 0);
            }

            foreach(var player in matchResult.ThirdPositionPlayers)
            {
                score = CalculateScore(match.Venue, isOffline, isCouples, numPlayers, matchResult.IsDraw(), THIRD_POSITION_INDEX);
                matchCalculation.SetScore(player, score);
                
                matchCalculation.SetCoins(player, 0);
            }

            foreach(var player in matchResult.FourthPositionPlayers)
            {
                score = CalculateScore(match.Venue, isOffline, isCouples, numPlayers, matchResult.IsDraw(), FOURTH_POSITION_INDEX);
                matchCalculation.SetScore(player, score);
                
                matchCalculation.SetCoins(player, 0);
            }

            return matchCalculation;
        }

        /// <summary>
        /// The base uses integer division: a bet of 250 gives 2, and any bet under 100 gives 0 and
        /// so a zero score. A 500 bet in a three-player match gives a base of 5, so second place
        /// scores 30 × 5 = 150.
        /// </summary>
        public int CalculateScore(IVenue venue, bool isOffline, bool isCouples, int numPlayers, bool isDraw, int positionIndex)
        {
            int scoreBase = venue.Bet / SCORE_BASE;

            if(isOffline)
            {
                scoreBase = 0;
            }

            int[] scoreReference = GetScoreReference(numPlayers, isCouples, isDraw);

            return scoreReference[positionIndex] * scoreBase;
        }

        /// <summary>
        /// The pot is the bet times the player count, halved in couples mode. A draw replaces the
        /// pot with a single bet. A quarter is then subtracted, truncated to an int: a bet of 100
        /// with 3 players gives 300 − 75 = 225.
        /// </summary>
        public int CalculateFirstPositionCoins(IMatch match, IMatchResult matchResult)
        {
            if(match.IsOffline())
            {
                return 0;
            }

            int coins = match.Venue.Bet * match.Players.Count;

            if(match.IsCouplesMode())
            {
                coins /= 2;
            }

            if(matchResult.IsDraw())
            {
                coins = match.Venue.Bet;
            }

            float casinoPercentaje = coins * COMMISSION_PERCENTAJE;
            coins -= (int)casinoPercentaje;

            return coins;
        }

        /// <summary>
        /// A draw is checked before the player count. Four players in couples mode, and any count
        /// other than 2, 3 or 4, use the two-player table.
        /// </summary>
        private int[] GetScoreReference(int numPlayers, bool isCouples, bool isDraw)
        {
            if(isDraw) 
            {
                return DRAW_SCORES;
            }
            else if(numPlayers == 2) 
            {
                return TWO_PLAYER_SCORES;
            }
            else if(numPlayers == 3) 
            {
                return THREE_PLAYER_SCORES;
            }
            else if(numPlayers == 4 && !isCouples) 
            {
                return FOUR_PLAYER_SCORES;
            }
            else 
            {
                return TWO_PLAYER_SCORES;
            }
        }
    }
}
