/*
 * Read-only record of the login bonus and VIP bonus amounts, together with flags saying whether
 * each bonus applies; all four values are fixed by the constructor.
 */
namespace CoreNS
{
	public class LoginBonusInfo : ILoginBonusInfo
	{
		private int loginBonus;
		private int vipBonus;
		bool hasLoginbonus;
		bool hasVipbonus;

		public LoginBonusInfo (int loginBonus, int vipBonus, bool hasLoginbonus, bool hasVipbonus)
		{
			this.loginBonus = loginBonus;
			this.vipBonus = vipBonus;
			this.hasLoginbonus = hasLoginbonus;
			this.hasVipbonus = hasVipbonus;
		}

		public int LoginBonus {
			get{ return this.loginBonus; }
		}

		public int VipBonus {
			get{ return this.vipBonus; }
		}

		public bool HasLoginBonus {
			get{ return this.hasLoginbonus; }
		}

		public bool HasVipBonus {
			get{ return this.hasVipbonus; }
		}
	}
}
