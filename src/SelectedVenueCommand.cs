/*
 * Saves the venue chosen in the event to the limbo session, then opens the online custom match
 * scene instead of going straight to limbo.
 */
namespace CoreNS
{
    public class SelectedVenueCommand : RawCommand
    {
        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public ILimboSession limboSession { get; set; }

        public override void Run()
        {
            IVenue venue = (IVenue) evt.data;
            limboSession.SaveVenue(venue);

            sceneController.GoToCustomMatchOnline();
        }
    }
}
