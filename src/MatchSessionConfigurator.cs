/*
 * Builds the match for a session and fills in its game modes and its players from configuration
 * definitions. One of the SetUp methods must run first, because every other method works on the
 * match it stores, and a later SetUp call replaces that match. SetMatchConfig copies the first
 * option of each mode field that is present onto the match. The offline player methods rebuild the
 * match's player list, making human or bot players named with running numbers.
 */
namespace CoreNS
{
    using System.Collections.Generic;
    using Sfs2X.Entities;

    public class MatchSessionConfigurator : IMatchSessionConfigurator
    {

        /// <summary>
        /// Each prefix is joined to its own counter, which starts at 1, giving names like "Player
        /// 1", "Bot 1" and "Bot 2".
        /// </summary>
        private const string HUMAN_NAME_PREFIX = "Player ";
        private const string CPU_NAME_PREFIX = "Bot ";

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public IMatchFactory matchFactory { get; set; }

        [Inject]
        public IGamePlayerFactory playerFactory { get; set; }

        /// <summary>
        /// Set only by the SetUp methods and null until one of them runs, so GetMatch and every Set
        /// method need a SetUp call first.
        /// </summary>
        IMatch match;

        public MatchSessionConfigurator()
        {
        }

        public void SetUpOfflineMatch()
        {
            this.match = matchFactory.CreateOffline();
        }

        public void SetUpOnlineMatch(Room room)
        {
            this.match = matchFactory.CreateOnline(room);
        }

        public void SetUpPreOnlineMatch()
        {
            this.match = matchFactory.CreatePreOnline();
        }

        public IMatch GetMatch()
        {
            return this.match;
        }

        public void SetMatchConfig(IConfigDefinition config)
        {
            // A field counts only if it exists and has an option at index 0; fields that are
            // absent leave the match's current value unchanged.
            bool hasModeA = config.GetField("modeA") != null && config.GetField("modeA").GetOption(0) != null;
            bool hasModeB = config.GetField("modeB") != null && config.GetField("modeB").GetOption(0) != null;
            bool hasModeC = config.GetField("modeC") != null && config.GetField("modeC").GetOption(0) != null;
            bool hasPlayerModes = config.GetField("playersModes") != null && config.GetField("playersModes").GetOption(0) != null;

            if (hasModeA)
            {
                // The option is cast to IGameMode; an option of another type throws
                // InvalidCastException.
                this.SetTypeAMode((IGameMode)config.GetField("modeA").GetOption(0));
            }     

            if (hasModeB)
            {
                this.SetTypeBMode((IGameMode)config.GetField("modeB").GetOption(0));
            }

            if (hasModeC)
            {
                this.SetTypeCMode((IGameMode)config.GetField("modeC").GetOption(0));
            }

            if (hasPlayerModes)
            {
                this.SetPlayerMode((IPlayersMode)config.GetField("playersModes").GetOption(0));
            }
        }

        public void SetOfflinePlayerConfig(IConfigDefinition config)
        {
            IGamePlayer newPlayer;
            // This is the match's own list, so clearing it and adding to it change the match
            // directly.
            List<IGamePlayer> players = this.GetMatch().Players;
            int currentHumanPlayer = 1;
            int currentCpuPlayer = 1;

            players.Clear();

            foreach (IConfigField field in config.GetFields())
            {
                // Each field yields one player. A field whose default option is named
                // "PlayerHumanOption" gives a human, and so does every field when the app config
                // makes humans the default opponent; otherwise the field gives a bot. Example:
                // fields human, cpu, cpu give "Player 1", "Bot 1", "Bot 2"; with the human default
                // set they give "Player 1", "Player 2", "Player 3".
                if ("PlayerHumanOption" == field.GetDefaultOption().Name || this.appConfig.IsHumanDefaultOpponnent())
                {
                    newPlayer = this.playerFactory.CreateOfflineHumanPlayer(HUMAN_NAME_PREFIX + currentHumanPlayer);
                    currentHumanPlayer++;
                } else
                {
                    newPlayer = this.playerFactory.CreateOfflineCpuPlayer(CPU_NAME_PREFIX + currentCpuPlayer);
                    currentCpuPlayer++;
                }

                players.Add(newPlayer);
            }
        }

        /// <summary>
        /// Requires PlayersMode to be set on the match, for example by SetMatchConfig, because the
        /// player count is read from it.
        /// </summary>
        public void SetNoConfigurableOfflinePlayerConfig()
        {
            List<IGamePlayer> players = this.GetMatch().Players;
            IConfigDefinition config = new ConfigDefinition();
            int numberPlayers = this.GetMatch().PlayersMode.GetNumberPlayers();

            // Example: a count of 3 builds fields human, cpu, cpu, which SetOfflinePlayerConfig
            // turns into one human and two bots.
            for (int i=0; i< numberPlayers; i++)
            {
                config.AddField(this.CreatePlayerField(i));
            }

            this.SetOfflinePlayerConfig(config);
        }

        private void SetTypeAMode(IGameMode mode)
        {
            this.GetMatch().TypeModeA = mode;
        }

        private void SetTypeBMode(IGameMode mode)
        {
            this.GetMatch().TypeModeB = mode;
        }

        private void SetTypeCMode(IGameMode mode)
        {
            this.GetMatch().TypeModeC = mode;
        }

        private void SetPlayerMode(IPlayersMode mode)
        {
            this.GetMatch().PlayersMode = mode;
        }

        /// <summary>
        /// Index 0 gets a human option and every other index a CPU option; the field holds that
        /// single option.
        /// </summary>
        private IConfigField CreatePlayerField(int playerIndex)
        {
            IConfigOption option;
            IConfigField field = new PlayerTypeField();

            if(playerIndex == 0)
            {
                option = new PlayerHumanOption();
            } else { 

                option = new PlayerCpuOption();
            }

            field.AddOption(option);

            return field;
        }
    }
}
