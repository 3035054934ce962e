/*
 * A connection mode named "OfflineMode" whose IsOnline always returns false.
 */
namespace CoreNS
{
	public class OfflineMode : IConnectionMode, IConfigOption
	{
		public const string NAME = "OfflineMode";

		public OfflineMode ()
		{
		}

		public string Name
		{
			get
			{
				return NAME;
			}
		}

		public bool IsOnline()
		{
			return false;
		}
	}
}
