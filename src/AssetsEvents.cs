/*
 * Event keys for the context dispatcher; AssetsBundleManager dispatches the request and downloaded
 * keys.
 */
namespace CoreNS
{
	public class AssetsEvents
	{

		public AssetsEvents()
		{
		}

		public static string REQUEST_ASSET_BUNDLE = "REQUEST_ASSET_BUNDLE";
		public static string REQUEST_WARM_ASSET_BUNDLE_CACHE = "REQUEST_WARM_ASSET_BUNDLE_CACHE";
		public static string ASSET_BUNDLE_DOWNLOADED = "ASSET_BUNDLE_DOWNLOADED";
	}

}
