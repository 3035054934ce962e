namespace CoreNS
{
	/// <summary>
	/// A product of the mini slots red bonus, as the server sends it: its name, the category it
	/// belongs to ("avatar_family", "collectible", "game_family", "phrase", "design",
	/// "secondary_design") and its family.
	/// </summary>
	public class RedBonusProduct
	{
		public RedBonusProduct()
		{

		}

		public string name
		{
			get;
			set;
		}

		public string category
		{
			get;
			set;
		}

		public string family
		{
			get;
			set;
		}
	}
}
