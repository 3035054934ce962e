/*
 * Returns the phrase sets of a category that are currently active.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPhraseCategory
	{
		List<IPhraseSet> FindActivePhrases ();
	}
}
