/*
 * Highscore requests answered through callbacks. There are four boards (total, month, country and
 * friend), each requested by a starting index or by a player id, plus a player ranking request.
 * AddResponse and AddRankingResponse take incoming results, and ClearBuffer is also available.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IHighscoreProvider {
		/// <summary>
		/// fromIndex is a long, the same type as IHighscore.Position.
		/// </summary>
		void RequestTotalByIndex(long fromIndex,HighscoreCallback callback);
		void RequestMonthByIndex(long fromIndex,HighscoreCallback callback);
		void RequestCountryByIndex (ILocation location,long fromIndex,HighscoreCallback callback);
		void RequestFriendByIndex (string playerId ,long fromIndex,HighscoreCallback callback);

		void RequestTotalByPlayerId(string playerId,HighscoreCallback callback);
		void RequestMonthByPlayerId(string playerId,HighscoreCallback callback);
		void RequestCountryByPlayerId(ILocation location,string playerId,HighscoreCallback callback);
		void RequestFriendByPlayerId(string playerId ,HighscoreCallback callback);

		void RequestRanking(IPlayer player,RankingCallback callback);

		void AddResponse(HighscoreResponse response);
		void AddRankingResponse(IUserRanking userRanking);
		void ClearBuffer();
	}
}
