/*
 * A config option whose Name always returns the constant PlayerHumanOption, in the same form as
 * PlayerCpuOption.
 */
namespace CoreNS
{
    public class PlayerHumanOption : IConfigOption
    {
        public const string NAME = "PlayerHumanOption";
        public string Name
        {
            get
            {
                return PlayerHumanOption.NAME;
            }
        }
    }
}
