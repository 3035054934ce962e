namespace CoreNS
{
	/// <summary>
	/// A game action sent between the players and the server.
	/// </summary>
	public interface IAction {
		string Type { get; set; }
		int Id { get; set; }
		string ownerName { get; set; }
		bool IsSimulateAction { get; set; }
	}
}
