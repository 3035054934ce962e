/*
 * Maps a game alias from GameTypes to the Android store listing URL for that game. GetAppUrl
 * rebuilds its lookup table on every call from the constants below, so only the ten aliases listed
 * there resolve.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class AndroidGameUrl
	{
		public const string POOL_8_BALL = "https://play.google.com/store/apps/details?id=com.Boardly.Pool8Ball";
		public const string POOL_9_BALL = "https://play.google.com/store/apps/details?id=com.Boardly.Pool9Ball";
		public const string CARAMBOLE = "https://play.google.com/store/apps/details?id=com.Boardly.FrenchBilliards";
		public const string CHESS = "https://play.google.com/store/apps/details?id=com.Boardly.Chess";
		public const string CONNECT_4 = "https://play.google.com/store/apps/details?id=com.Boardly.Connect4";
		public const string PARCHIS = "https://play.google.com/store/apps/details?id=com.Boardly.Parchis";
		public const string DOMINOES = "https://play.google.com/store/apps/details?id=com.Boardly.Dominoes";
		public const string CHECKERS = "https://play.google.com/store/apps/details?id=com.Boardly.Checkers";
		public const string BRISCA = "https://play.google.com/store/apps/details?id=com.Boardly.Brisca";
		public const string TUTE = "https://play.google.com/store/apps/details?id=com.Boardly.Tute";

		public AndroidGameUrl ()
		{

		}

		/// <summary>
		/// Looks the alias up in a table keyed by the GameTypes constants, so GameTypes.CHESS
		/// returns CHESS. An alias with no entry, such as GameTypes.CHINCHON or GameTypes.SLOTS,
		/// makes the Dictionary indexer throw KeyNotFoundException, and a null alias throws
		/// ArgumentNullException.
		/// </summary>
		public static string GetAppUrl(string gameAlias)
		{
			Dictionary<string, string> appUrlByGameType = new Dictionary<string, string>
			{
				{ GameTypes.POOL_8_BALL, POOL_8_BALL },
				{ GameTypes.POOL_9_BALL, POOL_9_BALL },
				{ GameTypes.CARAMBOLE, CARAMBOLE },
				{ GameTypes.CHESS, CHESS },
				{ GameTypes.CONNECT_4, CONNECT_4 },
				{ GameTypes.PARCHIS, PARCHIS },
				{ GameTypes.DOMINOES, DOMINOES },
				{ GameTypes.CHECKERS, CHECKERS },
				{ GameTypes.BRISCA, BRISCA },
				{ GameTypes.TUTE, TUTE }
			};

			return appUrlByGameType[gameAlias];
		}

	}
}
