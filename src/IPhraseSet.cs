/*
 * Describes a phrase set: a product that is also purchasable, activatable and stockable, and that
 * holds its own list of phrases.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPhraseSet: IProduct, Purchasable, Activatable, Stockable
	{
		List<IPhrase> Phrases { get; }
	}
}
