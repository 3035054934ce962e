/*
 * Serializable entry for one configured mode, made of a name and a player count; a new instance
 * has an empty name and NON_PLAYERS (0) players.
 */
namespace CoreNS
{
    public class GameModeDto
    {
        public static int NON_PLAYERS = 0;

        //---------------------------------------
        // Properties
        //---------------------------------------

        public string name { get; set; }

        public int numberOfPlayers { get; set; }

        //---------------------------------------
        // Constructor
        //---------------------------------------

        public GameModeDto()
        {
            name = string.Empty;
            // The constructor reads the static value each time it runs.
            numberOfPlayers = NON_PLAYERS;
        }

    }
}
