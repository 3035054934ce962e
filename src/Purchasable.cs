namespace CoreNS
{
	/// <summary>
	/// A product that can be bought: its name, its cost and its sale cost.
	/// </summary>
	public interface Purchasable {
		string Name { get; }
		int Cost();
		int SaleCost();
		void UpdateSaleCost(int newSaleCost);
		void UpdateIsVip(bool isVip);
	}
}
