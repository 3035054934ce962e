/*
 * A purchasable, activatable and stockable product that also lists IGameZone entries.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IDesign : IProduct, Purchasable, Activatable, Stockable  {
		List<IGameZone> Games{get;}

	}
}
