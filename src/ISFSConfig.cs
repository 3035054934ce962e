/*
 * Gives build details (bundle versions, app version, identifier, product name) and server
 * connection settings: server name, main, HTTP and HTTPS ports, zone name and asset bundle URL.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ISFSConfig
	{
		int AndroidBundleVersion { get; }
		string IosBundleVersion { get; }
		string AppVersion { get; }
		string AppIdenfifier { get; }
		string ProductName { get; }

		string ServerName ();
		int ServerPort ();
		int HttpPort ();
		int HttpsPort ();
		string ZoneName ();
		string AssetsBundleUrl ();
	}
}
