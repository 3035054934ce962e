/*
 * Creates a device, or creates one from a device type string.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IDeviceFactory {
		IDevice create ();
		IDevice createFromType(string deviceType);
	}
}
