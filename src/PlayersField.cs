/*
 * A config field whose Name override returns "playersModes".
 */
namespace CoreNS
{
	public class PlayersField : ConfigField
	{
		public const string NAME = "playersModes";

		public PlayersField ()
		{
		}

		public override string Name
		{
			get
			{
				return NAME;
			}
		}
	}
}
