namespace CoreNS
{
	/// <summary>
	/// Callback carrying a player's ranking.
	/// </summary>
	public delegate void RankingCallback (IUserRanking ranking);
}
