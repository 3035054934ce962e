/*
 * A connection mode named "OnlineMode" whose IsOnline always returns true.
 */
namespace CoreNS
{
	public class OnlineMode : IConnectionMode, IConfigOption
	{
		public const string NAME = "OnlineMode";

		public OnlineMode ()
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
			return true;
		}
	}
}
