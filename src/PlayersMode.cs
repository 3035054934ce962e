namespace CoreNS
{
    /// <summary>
    /// Players mode.
    /// </summary>
    public class PlayersMode : IPlayersMode, IConfigOption
    {
        /// <summary>
        /// The name.
        /// </summary>
        private string _name;

        /// <summary>
        /// The number of players.
        /// </summary>
        private int _numberOfPlayers;

        /// <summary>
        /// The is couples.
        /// </summary>
        private bool _isCouples;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayersMode"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="numberOfPlayers">Number of players.</param>
        /// <param name="isCouples">If set to <c>true</c> is couples.</param>
        public PlayersMode(string name, int numberOfPlayers, bool isCouples)
        {
            // Values are stored as given, with no range check; a zero or negative count passes
            // through unchanged.
            _name = name;
            _numberOfPlayers = numberOfPlayers;
            _isCouples = isCouples;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get{
                return _name;
            }
        }

        /// <summary>
        /// Gets the number players.
        /// </summary>
        public int GetNumberPlayers()
        {
            // MatchFactory loops this many times to read players from room variables, so the count
            // must match the room's player variables.
            return _numberOfPlayers;
        }

        /// <summary>
        /// Ises the couples.
        /// </summary>
        public bool IsCouples()
        {
            // MatchInfo sets this from the name only: true exactly when the name is "CouplesMode".
            return _isCouples;
        }
    }
}
