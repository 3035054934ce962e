/*
 * Orders the phrases of the active sets so that phrases in the session's saved order come first,
 * in that order, followed by the rest in set and position order.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class PhraseSorter : IPhraseSorter
    {

        public PhraseSorter()
        {

        }

        /// <summary>
        /// initialSortedPhrases is the session's saved order, and its first phrase comes first. Phrases
        /// are matched by IndexOf, that is by Equals, so they must be the same objects as in the
        /// sets.
        /// </summary>
        public List<IPhrase> SortActivePhrases(List<IPhraseSet> allPhraseSets, List<IPhrase> initialSortedPhrases)
        {
            List<IPhraseSet> activedSets = allPhraseSets.FindAll(delegate (IPhraseSet phraseNode)
            {
                return phraseNode.IsActived();
            });

            var allPhrases = new List<IPhrase>();
            var sortPhrases = new List<IPhrase>();
            var reverseSortedPhrases = new List<IPhrase>();

            // The saved list is copied before it is reversed, so the caller's list is not
            // reordered in place.
            reverseSortedPhrases.AddRange(initialSortedPhrases.GetRange(0, initialSortedPhrases.Count));
            reverseSortedPhrases.Reverse();

            // Only phrases of active sets are sorted, so saved phrases that belong to inactive
            // sets are dropped.
            activedSets.ForEach(delegate (IPhraseSet phraseSet)
            {
                allPhrases.AddRange(phraseSet.Phrases.GetRange(0, phraseSet.Phrases.Count));
                sortPhrases.AddRange(phraseSet.Phrases.GetRange(0, phraseSet.Phrases.Count));
            });

            // Reversed so that an earlier phrase gets a larger index and therefore sorts earlier
            // under the descending comparison below.
            allPhrases.Reverse();

            sortPhrases.Sort(delegate (IPhrase x, IPhrase y)
            {
                // The key is the reversed position plus 1000 times one more than the reversed
                // saved index, and an unsaved phrase gets IndexOf -1, so no bonus. Example with 14
                // active phrases and a saved order of [B, A]: A scores 1000 plus its position and
                // B scores 2000 plus its position, so the result is B, A, then the rest. This
                // holds while there are fewer than 1000 active phrases.
                float xValue = allPhrases.IndexOf(x) + ((reverseSortedPhrases.IndexOf(x) + 1) * 1000);
                float yValue = allPhrases.IndexOf(y) + ((reverseSortedPhrases.IndexOf(y) + 1) * 1000);
                if (xValue > yValue)
                {
                    return -1;
                }
                if (xValue < yValue)
                {
                    return 1;
                }
                return 0;
            });

            if (sortPhrases.Count == 0)
            {
                // With no active phrases, it falls back to the first set's phrases in plain order;
                // an empty set list makes this index throw.
                sortPhrases = allPhraseSets[0].Phrases.GetRange(0, allPhraseSets[0].Phrases.Count);
            }

            return sortPhrases;
        }

    }
}
