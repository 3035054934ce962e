/*
 * Event key that PhraseManager dispatches, with the phrase set as payload, after it activates or
 * deactivates a set.
 */
namespace CoreNS
{
    public class PhraseEvents
    {
        public const string CHANGE_PHRASE = "ON_CHANGE_PHRASE";
    }
}
