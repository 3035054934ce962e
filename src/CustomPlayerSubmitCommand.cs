/*
 * Handles the form's submit event: the submitted definition becomes the offline player config, the
 * offline match status is updated, and the configurator's match is launched as an OfflineMatch.
 */
namespace CoreNS
{
    public class CustomPlayerSubmitCommand : RawCommand
    {
        // Injected access
        [Inject]
        public IMatchLauncher matchLauncher { get; set; }

        [Inject]
        public IMatchSessionConfigurator matchConfigurator { get; set; }

        [Inject]
        public IPlayerStatusManager playerStatusManager { get; set; }

        public override void Run()
        {
            IConfigDefinition configDefinition = (IConfigDefinition)evt.data;
            matchConfigurator.SetOfflinePlayerConfig(configDefinition);

            playerStatusManager.UpdateOfflineMatchStatus();
            matchLauncher.Launch((OfflineMatch)matchConfigurator.GetMatch());
        }
    }
}
