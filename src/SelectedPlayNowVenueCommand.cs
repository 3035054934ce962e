/*
 * Handles a play-now venue choice. The venue from the event is saved to the limbo session, and a
 * game config is built from the application's default definition, with no form step. The scene
 * then moves to limbo with that config, followed by an analytics event.
 */
using UnityEngine;

namespace CoreNS
{
    public class SelectedPlayNowVenueCommand : RawCommand
    {
        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public ILimboSession limboSession { get; set; }

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public IAnalyticsManager analyticsManager { get; set; }

        public override void Run()
        {
            IVenue venue = (IVenue) evt.data;
            limboSession.SaveVenue(venue);

            IConfigDefinition definition = appConfig.GetDefinition();

            IConfigGame config = new GameConfigBase();
            config.SetConfigDefinition(definition);

            sceneController.GoToLimbo(config);
            analyticsManager.SendEvent("user_go_to_limbo_by_play_now");
        }
    }
}
