/*
 * Maps a game alias from GameTypes to the iOS store listing URL for that game, in the same way as
 * AndroidGameUrl. The table is rebuilt from the constants below on each call.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class IosGameUrl
	{
		public const string POOL_8_BALL = "https://itunes.apple.com/us/app/pool-boardly-billiards/id0000000001";
		public const string POOL_9_BALL = "https://itunes.apple.com/us/app/9-ball-pool-boardly/id0000000002";
		public const string CARAMBOLE = "https://itunes.apple.com/us/app/french-billiards-boardly/id0000000003";
		public const string CHESS = "https://itunes.apple.com/us/app/chess-boardly/id0000000004";
		public const string CONNECT_4 = "https://itunes.apple.com/us/app/connect-4-boardly/id0000000005";
		public const string PARCHIS = "https://itunes.apple.com/us/app/parcheesi-boardly/id0000000006";
		public const string DOMINOES = "https://itunes.apple.com/us/app/dominoes-online-boardly/id0000000007";
		public const string CHECKERS = "https://itunes.apple.com/us/app/checkers-boardly/id0000000008";
		public const string BRISCA = "https://itunes.apple.com/us/app/briscola-boardly/id0000000009";
		public const string TUTE = "https://itunes.apple.com/us/app/tute-boardly/id0000000010";

        public IosGameUrl ()
		{
		}

		/// <summary>
		/// Only the ten aliases in the table resolve; GameTypes.CHESS returns CHESS. An unlisted
		/// alias such as GameTypes.CHINCHON throws KeyNotFoundException, and a null alias throws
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
