namespace CoreNS
{
	/// <summary>
	/// Loads asset bundles by name and version.
	/// </summary>
	public interface IAssetsBundleManager {
		IAssetsBundleWrapper LoadAssetBundle(string assetBundleName, int version, AssetBundleCallback callback);
		bool isCached(string assetBundleName, int version);
	}
}
