/*
 * Works with the phrase sets stored in the product manager under the game_family group and the
 * phrase category, casting each product to IPhraseSet. Activation and deactivation change a set
 * and then announce the change through the context dispatcher, and deactivation also makes sure at
 * least one set stays active. Ordering reads the session's saved phrase order and passes it to
 * PhraseSorter, and serialization hands the sorted result to a PhraseSerializer created on first
 * use.
 */
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class PhraseManager : IPhraseManager
    {
        private IPhraseSorter phraseSorter;
        private IPhraseSerializer serializer;

        public PhraseManager()
        {
            this.phraseSorter = new PhraseSorter();
        }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IProductManager productManager { get; set; }

        [Inject]
        public ISerializer jsonSerializer { get; set; }


        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public List<IPhraseSet> FindAllSets()
        {
            List<IPhraseSet> phrases = new List<IPhraseSet>();
            List<IProduct> products = FindAllProducts();
            products.ForEach(delegate (IProduct product)
            {
                phrases.Add((IPhraseSet)product);
            });
            return phrases;
        }

        public IPhrase FindPhraseByName(string phraseName)
        {
            IPhrase currentPhrase = null;
            List<IPhraseSet> phraseSets = FindAllSets();
            phraseSets.ForEach(delegate (IPhraseSet phraseSet)
            {
                phraseSet.Phrases.ForEach(delegate (IPhrase phraseNode)
                {
                    // Scans every phrase of every set; the last match wins, and null is returned
                    // when nothing matches.
                    if (phraseName.Equals(phraseNode.Name))
                    {
                        currentPhrase = phraseNode;
                    }
                });
            });
            return currentPhrase;
        }

        public void ActivatePhraseSet(IPhraseSet phraseSet)
        {
            phraseSet.Activate();
            // CHANGE_PHRASE is sent before ACTIVATE_PRODUCT, and both carry the set.
            this.dispatcher.Dispatch(PhraseEvents.CHANGE_PHRASE, phraseSet);
            this.dispatcher.Dispatch("ACTIVATE_PRODUCT", phraseSet);
        }

        public void DeactivatePhraseSet(IPhraseSet phraseSet)
        {
            phraseSet.Deactivate();
            List<IPhraseSet> allActivedPhraseSets = FindActivedSets();
            // If this leaves no set active, the first set is activated, which dispatches that
            // set's two activation events before this method's deactivation events; when the first
            // set is the one just turned off, it ends up active again.
            if (allActivedPhraseSets.Count == 0)
            {
                this.ActivatePhraseSet(FindAllSets()[0]);
            }
            this.dispatcher.Dispatch(PhraseEvents.CHANGE_PHRASE, phraseSet);
            this.dispatcher.Dispatch("DEACTIVATE_PRODUCT", phraseSet);
        }

        public List<IPhrase> GetSortActivePhrases()
        {
            // The sort runs again on every call over the current sets and the session's saved
            // order.
            return this.phraseSorter.SortActivePhrases(FindAllSets(), this.session.SortedPhrases);
        }

        public string SerializeSortActivePhrases()
        {
            List<IPhrase> sortPhrases = this.GetSortActivePhrases();
            return PhraseSerializer().Serialize(sortPhrases);
        }

        public List<IPhraseSet> FindActivedSets()
        {
            return FindAllSets().FindAll(delegate (IPhraseSet set)
            {
                return set.IsActived();
            });
        }

        private List<IProduct> FindAllProducts()
        {
            // Every lookup goes through here, so each list reflects the product manager at call
            // time; a product in this category that is not an IPhraseSet makes the casts throw.
            return productManager.FindProducts("game_family", PhraseCategory.NAME);
        }

        private IPhraseSerializer PhraseSerializer()
        {
            // Created on first use, because jsonSerializer is a property that injection sets only
            // after the constructor has run.
            if (this.serializer == null)
            {
                this.serializer = new PhraseSerializer(this.jsonSerializer);
            }
            return this.serializer;
        }
    }
}
