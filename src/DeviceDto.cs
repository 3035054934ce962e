/*
 * Plain data holder for a single settable device type string.
 */
namespace CoreNS
{
	public class DeviceDto
	{
		public DeviceDto ()
		{
		}

		public string type { get; set;}

	}
}
