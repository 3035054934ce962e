/*
 * Builds a sorted list of active phrases from all phrase sets and an initial sorted phrase list.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPhraseSorter
	{
		List<IPhrase> SortActivePhrases(List<IPhraseSet>AllPhraseSets, List<IPhrase>InitialSortedPhrases);
	}
}
