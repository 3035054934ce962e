namespace CoreNS
{
	/// <summary>
	/// A product whose owned amount is kept as stock.
	/// </summary>
	public interface Stockable {
		void SetStock(int stock);
	}
}
