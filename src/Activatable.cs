namespace CoreNS
{
	/// <summary>
	/// A product that the player can switch on and off.
	/// </summary>
	public interface Activatable {
		bool IsActived();
		void Activate();
		void Deactivate();
	}
}
