/*
 * Launches an offline match directly from defaults. It saves a new offline session player and
 * builds a config definition with one field per mode, each holding the application's default
 * option. It then sets up an offline match with that config and launches it.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class StartDebugMatchCommand : RawCommand {

        #region Injects

        [Inject]
        public IMatchSessionConfigurator matchConfigurator { get; set; }

        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public IMatchLauncher matchLauncher { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IPlayerFactory playerFactory { get; set; }

        #endregion

        public override void Run ()
        {
            this.session.SavePlayer (this.playerFactory.CreateOfflineSessionPlayer());

            IConfigDefinition configDefinition = this.CreateMatchConfigFixture();

            // The offline match is set up first, then given the config and the player config, and
            // only after that read back by GetMatch for launch.
            matchConfigurator.SetUpOfflineMatch();
            matchConfigurator.SetMatchConfig(configDefinition);
            matchConfigurator.SetNoConfigurableOfflinePlayerConfig();
            // The cast requires GetMatch to return an OfflineMatch; any other match type throws
            // here.
            matchLauncher.Launch((OfflineMatch)matchConfigurator.GetMatch());
        }

        /// <summary>
        /// Each of the four fields (TypeA, TypeB, TypeC, Players) gets exactly one option, its
        /// default mode, so nothing is left to choose. The field variable is reused, which works
        /// because each field is added before the variable is reassigned.
        /// </summary>
        private IConfigDefinition CreateMatchConfigFixture()
        {
            IConfigDefinition configDefinition = new ConfigDefinition ();

            ConfigField field = new TypeAField ();
            field.AddOption(this.appConfig.GetDefaultGameModeA());
            configDefinition.AddField (field);

            field = new TypeBField();
            field.AddOption(this.appConfig.GetDefaultGameModeB());
            configDefinition.AddField (field);

            field = new TypeCField ();
            field.AddOption(this.appConfig.GetDefaultGameModeC());
            configDefinition.AddField (field);

            field = new PlayersField();
            field.AddOption(this.appConfig.GetDefaultPlayersMode());
            configDefinition.AddField (field);

            return configDefinition;
        }
    }
}
