/*
 * Holds the red-bonus product won and a list of products not won; lostProducts is null until it is
 * assigned.
 */
namespace CoreNS
{
	using System.Collections.Generic;

	public class MiniRedBonusResult
	{
		public MiniRedBonusResult()
		{

		}

		public RedBonusProduct prizeProduct
		{
			get;
			set;
		}

		public List<RedBonusProduct> lostProducts
		{
			get;
			set;
		}
	}
}
