/*
 * A config option whose Name is the string passed to the constructor.
 */
namespace CoreNS
{
	public class GameMode : IGameMode, IConfigOption
	{
		private string _name;

		public GameMode (string _name)
		{
			this._name = _name;
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}
	}
}
