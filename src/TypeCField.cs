/*
 * A config field whose Name override returns the constant "modeC".
 */
namespace CoreNS
{
    public class TypeCField : ConfigField

	{
        public const string NAME = "modeC";

        public TypeCField ()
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
