/*
 * Describes one buffered leaderboard query and builds the final highscore list once the matching
 * server response and all of its players are available. A factory sets the temporality ("t" total,
 * "m" last month), the filter ("a", "c", "f") and the listing mode ("i" by index, "u" by user).
 * The owner then binds a response that Match accepts. Players are added until
 * AreAllHighscoresReady holds, and then CreateHighscores is called.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class HighscoreBufferRequest
	{
		public const string TEMPORALITY_TOTAL = "t";

		public const string TEMPORALITY_LAST_MONTH = "m";

		public const string FILTER_ALL = "a";

		public const string FILTER_FRIENDS = "f";

		public const string FILTER_COUNTRY = "c";

		public const string LIST_BY_INDEX = "i";

		public const string LIST_BY_USER_ID = "u";

		private string temporality = string.Empty;

		private string filter = string.Empty;

		private string listBy = string.Empty;

		private long fromIndex;

		private string userId = string.Empty;

		private ILocation location;

		private HighscoreCallback callback;

		private List<IPlayer> players;

		private HighscoreResponse response;

		public string Temporality
		{
			get
			{
				return temporality;
			}
		}

		public string Filter
		{
			get
			{
				return filter;
			}
		}

		public string ListBy
		{
			get
			{
				return listBy;
			}
		}

		public long FromIndex
		{
			get
			{
				return fromIndex;
			}
		}

		public string UserId
		{
			get
			{
				return userId;
			}
		}

		public ILocation Location
		{
			get
			{
				return location;
			}
		}

		public HighscoreCallback Callback
		{
			get
			{
				return callback;
			}
		}

		/// <summary>
		/// Starts with an empty player list and a default-country location, so queries that are not
		/// by country still carry a location.
		/// </summary>
		private HighscoreBufferRequest()
		{
			players = new List<IPlayer>();
			location = new Location(CoreNS.Location.DEFAULT_COUNTRY_CODE);
		}

		/// <summary>
		/// The literal "i" and "u" arguments in these factories equal LIST_BY_INDEX and
		/// LIST_BY_USER_ID.
		/// </summary>
		public static HighscoreBufferRequest CreateTotalByIndexRequest(long fromIndex, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetTotalAttributes(fromIndex, "i", callback);
			return highscoreBufferRequest;
		}

		public static HighscoreBufferRequest CreateLastMonthByIndexRequest(long fromIndex, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetLastMonthAttributes(fromIndex, "i", callback);
			return highscoreBufferRequest;
		}

		public static HighscoreBufferRequest CreateCountryByIndexRequest(ILocation location, long fromIndex, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetCountryAttributes(location, fromIndex, "i", callback);
			return highscoreBufferRequest;
		}

		/// <summary>
		/// Friends queries always use total temporality; the SetFriendAttributes overloads fix
		/// listBy themselves.
		/// </summary>
		public static HighscoreBufferRequest CreateFriendsByIndexdRequest(string playerId, long fromIndex, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetFriendAttributes(playerId, fromIndex, callback);
			return highscoreBufferRequest;
		}

		public static HighscoreBufferRequest CreateTotalByPlayerIdRequest(string playerId, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetTotalAttributes(playerId, "u", callback);
			return highscoreBufferRequest;
		}

		public static HighscoreBufferRequest CreateLastMonthByPlayerIdRequest(string playerId, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetLastMonthAttributes(playerId, "u", callback);
			return highscoreBufferRequest;
		}

		public static HighscoreBufferRequest CreateCountryByPlayerIdRequest(ILocation location, string playerId, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetCountryAttributes(location, playerId, "u", callback);
			return highscoreBufferRequest;
		}

		public static HighscoreBufferRequest CreateFriendsByPlayerIdRequest(string playerId, HighscoreCallback callback)
		{
			HighscoreBufferRequest highscoreBufferRequest = new HighscoreBufferRequest();
			highscoreBufferRequest.SetFriendAttributes(playerId, callback);
			return highscoreBufferRequest;
		}

		/// <summary>
		/// The overloads that take an index leave userId empty, and the ones that take a player id
		/// leave fromIndex at zero. Match depends on that, because an empty userId can never match
		/// by user.
		/// </summary>
		public void SetTotalAttributes(long upperIndex, string listBy, HighscoreCallback callback)
		{
			fromIndex = upperIndex;
			this.callback = callback;
			this.listBy = listBy;
			temporality = "t";
			filter = "a";
		}

		public void SetLastMonthAttributes(long upperIndex, string listBy, HighscoreCallback callback)
		{
			fromIndex = upperIndex;
			this.listBy = listBy;
			this.callback = callback;
			temporality = "m";
			filter = "a";
		}

		public void SetCountryAttributes(ILocation location, long upperIndex, string listBy, HighscoreCallback callback)
		{
			fromIndex = upperIndex;
			this.listBy = listBy;
			this.callback = callback;
			temporality = "t";
			filter = "c";
			this.location = location;
		}

		public void SetTotalAttributes(string playerId, string listBy, HighscoreCallback callback)
		{
			userId = playerId;
			this.callback = callback;
			this.listBy = listBy;
			temporality = "t";
			filter = "a";
		}

		public void SetLastMonthAttributes(string playerId, string listBy, HighscoreCallback callback)
		{
			userId = playerId;
			this.listBy = listBy;
			this.callback = callback;
			temporality = "m";
			filter = "a";
		}

		public void SetCountryAttributes(ILocation location, string playerId, string listBy, HighscoreCallback callback)
		{
			userId = playerId;
			this.listBy = listBy;
			this.callback = callback;
			temporality = "t";
			filter = "c";
			this.location = location;
		}

		public void SetFriendAttributes(string playerId, long upperIndex, HighscoreCallback callback)
		{
			userId = playerId;
			fromIndex = upperIndex;
			listBy = "i";
			this.callback = callback;
			temporality = "t";
			filter = "f";
		}

		public void SetFriendAttributes(string playerId, HighscoreCallback callback)
		{
			userId = playerId;
			listBy = "u";
			this.callback = callback;
			temporality = "t";
			filter = "f";
		}

		public void BindResponse(HighscoreResponse response)
		{
			this.response = response;
		}

		/// <summary>
		/// Temporality, filter and listing mode must all agree, and then either the start index or
		/// a non-empty user id must agree. For example, a by-index request from 20 accepts a
		/// response with the same three codes and FromIndex 20.
		/// </summary>
		public bool Match(HighscoreResponse response)
		{
			bool sameTemporality = response.Temporality == Temporality;
			bool sameFilter = response.Filter == Filter;
			bool sameListBy = response.ListBy == ListBy;
			bool sameIndex = response.FromIndex == fromIndex;
			bool sameUser = response.UserId == userId && userId != string.Empty;
			return sameTemporality && sameFilter && sameListBy && (sameIndex || sameUser);
		}

		/// <summary>
		/// Players that arrive before BindResponse are dropped, because IsPlayerRequired returns
		/// false without a response.
		/// </summary>
		public void AddPlayer(IPlayer player)
		{
			if (IsPlayerRequired(player))
			{
				players.Add(player);
			}
		}

		/// <summary>
		/// Accepts only players whose id is named in the response and who are not stored yet, so
		/// repeated deliveries add no duplicates.
		/// </summary>
		private bool IsPlayerRequired(IPlayer player)
		{
			if (response == null)
			{
				return false;
			}
			bool isNamed = response.GetPlayerIds().Exists((string playerIdNode) => playerIdNode == player.UserId);
			bool isStored = players.Exists((IPlayer playerNode) => playerNode.UserId == player.UserId);
			return isNamed && !isStored;
		}

		/// <summary>
		/// An empty response counts as ready at once. Otherwise every listed id needs a stored
		/// player.
		/// </summary>
		public bool AreAllHighscoresReady()
		{
			if (response == null)
			{
				return false;
			}
			if (response.GetPlayerIds().Count == 0)
			{
				return true;
			}
			bool result = true;
			foreach (string playerId in response.GetPlayerIds())
			{
				if (!players.Exists((IPlayer playerNode) => playerNode.UserId == playerId))
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Call only after a response is bound. Scores pair with player ids by position. With
		/// FromIndex 20, the first entry gets index 20 and therefore Position 21.
		/// </summary>
		public List<IHighscore> CreateHighscores()
		{
			List<IHighscore> list = new List<IHighscore>();
			for (int i = 0; i < response.GetPlayerIds().Count; i++)
			{
				long index = response.FromIndex + i;
				string text = response.GetScores()[i];
				// The score text is parsed as a 32-bit integer. Non-numeric text or a value out of
				// that range throws here.
				int amount = Convert.ToInt32(text);
				string playerId = response.GetPlayerIds()[i];
				// Find yields null if the player never arrived, so the entry then has no player.
				IPlayer player = players.Find((IPlayer playerNode) => playerNode.UserId == playerId);
				list.Add(new Highscore(index, new Score("game", amount), player));
			}
			return list;
		}
	}
}
