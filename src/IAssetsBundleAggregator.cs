namespace CoreNS
{
	/// <summary>
	/// Role of the bundle manager that collects downloaded bundles and assets.
	/// </summary>
	public interface IAssetsBundleAggregator {
	}
}
