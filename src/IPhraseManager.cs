/*
 * Manages all phrase sets. It lists every set or only the active ones, finds a phrase by name, and
 * activates or deactivates a set. It also yields the sorted active phrases, either as a list or
 * serialized to a string.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPhraseManager
	{
		List<IPhraseSet> FindAllSets ();
		IPhrase FindPhraseByName(string phraseName);
		void ActivatePhraseSet (IPhraseSet phraseSet);
		void DeactivatePhraseSet (IPhraseSet phraseSet);
		List<IPhrase> GetSortActivePhrases();
		string SerializeSortActivePhrases();
		List<IPhraseSet> FindActivedSets ();
	}
}
