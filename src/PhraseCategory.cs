/*
 * Groups phrase sets as one product category named phrase. Each set is added through AddProduct at
 * construction, and FindActivePhrases lists the sets that are currently active.
 */
using System.Collections.Generic;
using strange.extensions.context.api;

namespace CoreNS
{
    public class PhraseCategory : AbstractCategoryProduct, IPhraseCategory
    {
        public const string NAME = "phrase";
        public PhraseCategory(List<IPhraseSet> phrases)
        {
            phrases.ForEach(delegate (IPhraseSet phrase)
            {
                AddProduct(phrase);
            });
        }

        public override string Name
        {
            get
            {
                return NAME;
            }
        }

        public override ICategoryProduct AddProduct(IProduct product)
        {
            base.AddProduct(product);
            // Returns the category itself, so calls can be chained.
            return this;
        }

        public List<IPhraseSet> FindActivePhrases()
        {
            List<IProduct> activePhraseSets = this.products.FindAll(delegate (IProduct productNode)
            {
                return productNode.IsActived();
            });
            List<IPhraseSet> phraseSets = new List<IPhraseSet>();
            activePhraseSets.ForEach(delegate (IProduct product)
            {
                // Builds a new list that leaves inactive sets out; the cast throws
                // InvalidCastException if an active product is not an IPhraseSet.
                phraseSets.Add((IPhraseSet)product);
            });
            return phraseSets;
        }
    }
}
