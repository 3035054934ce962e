namespace CoreNS
{
    /// <summary>
    /// Players 4 mode.
    /// </summary>
    public class Players4Mode : IPlayersMode, IConfigOption
    {
        /// <summary>
        /// Compared against by AbstractMatch.Is4PlayersMode and MatchInfo.Is4PlayersMode, so
        /// renaming this value changes how existing matches are classified.
        /// </summary>
        public const string NAME = "Players4Mode";

        public Players4Mode()
        {
        }

        /// <summary>
        /// Name this instance.
        /// </summary>
        public string Name
        {
            get{
                return NAME;
            }
        }

        /// <summary>
        /// Returns the number of players.
        /// </summary>
        public int GetNumberPlayers(){
            // Fixed count, independent of any configuration or server data.
            return 4;
        }

        /// <summary>
        /// Ises the couples.
        /// </summary>
        public bool IsCouples(){
            return false;
        }
    }
}
