namespace CoreNS
{
	/// <summary>
	/// A game mode of a match configuration, such as a time control.
	/// </summary>
	public interface IGameMode : IConfigOption {
	}
}
