/*
 * A phrase set product that owns seven phrases at positions 1 to 7 and sets the VIP flag and cost
 * fields it inherits from its base.
 */
using System.Collections.Generic;
using strange.extensions.context.api;

namespace CoreNS
{
    public class PhraseSet : AbstractNotStockableProduct, IPhraseSet
    {

        private string name;
        private List<IPhrase> phrases;

        public PhraseSet(string name, bool isVipProduct, int cost)
        {
            this.isVipProduct = isVipProduct;
            this.cost = cost;
            // The name must be assigned before the phrases are built, because each Phrase reads
            // it; if it were assigned later, the names would come out as _1 to _7.
            this.name = name;
            this.phrases = new List<IPhrase>()
            {
                new Phrase(this, 1),
                new Phrase(this, 2),
                new Phrase(this, 3),
                new Phrase(this, 4),
                new Phrase(this, 5),
                new Phrase(this, 6),
                new Phrase(this, 7),
            };
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public List<IPhrase> Phrases
        {
            get
            {
                // Returns a copy of the list, so callers cannot add or remove phrases, but the
                // Phrase objects themselves are shared.
                return this.phrases.GetRange(0, this.phrases.Count);
            }
        }


    }
}
