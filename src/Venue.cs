/*
 * General venue whose name, bet, minimum level and VIP flag all come from the constructor and
 * never change, unlike the fixed tier classes.
 */
using System;

namespace CoreNS
{
	public class Venue : IVenue
	{
		private string name;
		private int bet;
		private int minimumLevel;
		private bool isVip;

		public Venue (String name, int bet, int minimumLevel, bool isVip)
		{
			this.name = name;
			this.bet = bet;
			this.minimumLevel = minimumLevel;
			this.isVip = isVip;
		}

		public string Name {
			get {
				return this.name;
			}
		}

		public int Bet {
			get {
				return this.bet;
			}
		}

		public int MinimumLevel {
			get {
				return this.minimumLevel;
			}
		}

		public bool IsVip {
			get {
				return this.isVip;
			}
		}
	}
}
