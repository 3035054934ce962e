/*
 * Exposes the app zone name.
 */
namespace CoreNS
{
	public interface IZoneConfiguration
	{
		string AppZone { get; }
	}
}
