using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying the highscore rows that a request returned.
	/// </summary>
	public delegate void HighscoreCallback (List<IHighscore> highscores);
}
