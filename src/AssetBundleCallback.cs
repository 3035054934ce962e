namespace CoreNS
{
	/// <summary>
	/// Callback carrying an asset bundle that finished loading.
	/// </summary>
	public delegate void AssetBundleCallback (IAssetsBundleWrapper wrapper);
}
