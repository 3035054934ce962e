/*
 * A config field whose Name override returns the constant "Connection".
 */
namespace CoreNS
{
	public class ConnectionField : ConfigField
	{
		public const string NAME = "Connection";

		public ConnectionField ()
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
