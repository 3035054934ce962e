/*
 * A coin amount. Add and subtract take an int or another ICoin and return an ICoin.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ICoin {
		int Amount {get;}

		ICoin addCoins (int amountToAdd);
		ICoin substractCoins (int amountTosubstract);
		ICoin addCoins (ICoin  cointToAdd);
		ICoin substractCoins (ICoin  cointTosubstract);
	}
}
