namespace CoreNS
{
	public partial class PlayerNameMatch : IPlayerNameMatch
	{
		/// <summary>
		/// Partial class; its members are declared in other parts of the type.
		/// </summary>
		public PlayerNameMatch ()
		{
		}
	}
}
