/*
 * A config field whose overridden Name always returns the constant PlayerType.
 */
namespace CoreNS
{
    public class PlayerTypeField : ConfigField
    {
        public const string NAME = "PlayerType";

        public override string Name
        {
            get
            {
                return PlayerTypeField.NAME;
            }
        }
    }
}
