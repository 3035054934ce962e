/*
 * Turns a list of phrases into a single string.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPhraseSerializer
	{
		string Serialize (List<IPhrase> phrases);
	}
}
