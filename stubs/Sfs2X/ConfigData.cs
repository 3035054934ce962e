// Stand-in for the SmartFox 2X client API (Sfs2X.Util): ConfigData, where SmartFox.Connect connects to.
namespace Sfs2X.Util
{
	public class ConfigData
	{
		public string Host { get; set; }
		public int Port { get; set; }
		public int HttpPort { get; set; }
		public int HttpsPort { get; set; }
		public string Zone { get; set; }
	}
}
