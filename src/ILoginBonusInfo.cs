/*
 * Login and VIP bonus ints, each with a matching flag.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ILoginBonusInfo {
		int LoginBonus {get;}
		int VipBonus {get;}
		bool HasLoginBonus {get;}
		bool HasVipBonus {get;}
	}

}
