/*
 * A config field whose Name override returns "modeA".
 */
namespace CoreNS
{
	public class TypeAField : ConfigField
	{
        public const string NAME = "modeA";

		public TypeAField ()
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
