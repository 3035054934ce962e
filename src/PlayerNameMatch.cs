/*
 * Partial class holding a mutable search string and its id.
 */
namespace CoreNS
{
	public partial class PlayerNameMatch : IPlayerNameMatch
	{
		public PlayerNameMatch ()
		{
		}

		public string UsernameMatch { get; set; }

		public string Id { get; set; }
	}
}
