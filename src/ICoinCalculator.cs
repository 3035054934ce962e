/*
 * Turns login and VIP bonus ints into Coin values.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ICoinCalculator  {
		Coin calculateLoginBonus(int loginBonus);
		Coin calculateVipBonus(int vipBonus);
	}
}
