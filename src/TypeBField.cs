/*
 * A config field whose Name override returns the constant "modeB".
 */
namespace CoreNS
{
    public class TypeBField : ConfigField
	{
        public const string NAME = "modeB";

        public TypeBField ()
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
