/*
 * A config option whose Name always returns the constant PlayerCpuOption.
 */
namespace CoreNS
{
    public class PlayerCpuOption : IConfigOption
    {
        public const string NAME = "PlayerCpuOption";
        public string Name
        {
            get
            {
                return PlayerCpuOption.NAME;
            }
        }

    }
}
