/*
 * A cart with an amount, its products, and whether it requires VIP.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface ICart {
		int Amount {get;}
		List<IProduct> Products {get;}

		bool RequiresVip ();
	}
}
