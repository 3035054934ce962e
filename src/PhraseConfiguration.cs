/*
 * Defines a fixed catalogue of ten phrase sets, set_0 to set_9, each with its VIP flag and cost,
 * and wraps them in a new PhraseCategory on each LoadCategory call.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class PhraseConfiguration
    {
        private List<IPhraseSet> phrases = new List<IPhraseSet>();
        public PhraseConfiguration()
        {
            // The arguments are name, VIP flag and cost: set_2, set_5 and set_7 are the VIP sets,
            // all at cost 0, and the others cost from 0 to 8000.
            phrases.Add(new PhraseSet("set_0", false, 0));
            phrases.Add(new PhraseSet("set_1", false, 100));
            phrases.Add(new PhraseSet("set_2", true, 0));
            phrases.Add(new PhraseSet("set_3", false, 300));
            phrases.Add(new PhraseSet("set_4", false, 1000));
            phrases.Add(new PhraseSet("set_5", true, 0));
            phrases.Add(new PhraseSet("set_6", false, 4000));
            phrases.Add(new PhraseSet("set_7", true, 0));
            phrases.Add(new PhraseSet("set_8", false, 6000));
            phrases.Add(new PhraseSet("set_9", false, 8000));
        }

        public PhraseCategory LoadCategory()
        {
            // Each call builds a new category around the same PhraseSet objects, so any state held
            // on those sets is shared by every category loaded from this configuration.
            return new PhraseCategory(phrases);
        }
    }
}
