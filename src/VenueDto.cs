/*
 * Mutable venue data that starts with an empty name, zero bet and level, and non-VIP.
 */
namespace CoreNS
{
	public class VenueDto
	{
		public VenueDto ()
		{
			name = string.Empty;
			bet = 0;
			minimumLevel = 0;
			isVip = false;
		}

		public string name { get; set; }

		public int bet { get; set; }

		public int minimumLevel { get; set; }

		public bool isVip { get; set; }
	}
}
