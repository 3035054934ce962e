/*
 * Event names that the venue context binds to its two selection commands.
 */
namespace CoreNS
{
    public class CustomVenueEvents
    {
        public const string ON_VENUE_SELECTED = "ON_VENUE_SELECTED";
        public const string ON_PLAY_NOW_VENUE_SELECTED = "ON_PLAY_NOW_VENUE_SELECTED";
    }
}
