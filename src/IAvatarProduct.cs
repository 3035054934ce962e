/*
 * A shop product that is also an avatar item. It combines the purchase, activation and stock
 * contracts with per-sex availability and category compatibility checks.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IAvatarProduct : IProduct,IAvatarItem,Purchasable,Activatable,Stockable {
		bool IsManAvailable ();
		bool IsWomanAvailable ();
		bool IsCategoryCompatible (string category);
		List<string> GetIncompatibleCategories ();
	}
}
