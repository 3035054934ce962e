/*
 * Defines three challenge kinds that share AbstractChallenge's id, players, venue and match
 * configuration, together with a reject reason holder and its reason strings. Default and custom
 * challenges get a fresh GUID string as id unless one is passed in, while a rematch reuses the
 * match id. The fixed Type string and three flags let callers tell the kinds apart. The shared
 * properties have protected setters, so only subclass constructors fill them.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Id, Players, Venue and MatchConfiguration stay null unless a subclass constructor sets them.
	/// </summary>
	public abstract class AbstractChallenge : IChallenge
	{
		protected AbstractChallenge(){}

		public abstract String Type { get; }
		public String Id { get; protected set; } 
		public List<IPlayer> Players { get; protected set; }
		public IVenue Venue { get; protected set; }
		public MatchConfiguration MatchConfiguration { get; protected set; }
		public abstract bool AllowReplacePlayers { get; }
		public abstract bool IsCustomChallenge { get; }
		public abstract bool IsRematchChallenge { get; }
	}

	public class ChallengeCustom : AbstractChallenge
	{
		public const String TYPE = "custom";
		private bool allowReplacePlayers;

		/// <summary>
		/// The players list is stored by reference, so later edits by the caller change Players.
		/// </summary>
		public ChallengeCustom(List<IPlayer> players, IVenue venue, MatchConfiguration matchConfigurartion, bool allowReplacePlayers)
		{
			// Each call gets a new GUID, so two otherwise identical custom challenges stay
			// distinct under ChallengeManager's id checks.
			Guid uid = Guid.NewGuid();
			this.Id = uid.ToString();
			this.Players = players;
			this.Venue = venue;
			this.MatchConfiguration = matchConfigurartion;
			this.allowReplacePlayers = allowReplacePlayers;
		}

		/// <summary>
		/// Takes the id as given, with no check for null or for duplicates.
		/// </summary>
		public ChallengeCustom(String id, List<IPlayer> players, IVenue venue, MatchConfiguration matchConfigurartion, bool allowReplacePlayers)
		{
			this.Id = id;
			this.Players = players;
			this.Venue = venue;
			this.MatchConfiguration = matchConfigurartion;
			this.allowReplacePlayers = allowReplacePlayers;
		}

		public override String Type { get { return TYPE; } }
		public override bool AllowReplacePlayers { get { return allowReplacePlayers; } }
		public override bool IsCustomChallenge { get { return true; } }
		public override bool IsRematchChallenge { get { return false; } }
		
	}


	public class ChallengeDefault : AbstractChallenge
	{
		public const String TYPE = "default";

		/// <summary>
		/// Players always has exactly two entries, playerA first. Passing the same player twice
		/// gives a list that ChallengeValidator's repeat check rejects.
		/// </summary>
		public ChallengeDefault(IPlayer playerA, IPlayer playerB, IVenue venue, MatchConfiguration matchConfigurartion)
		{
			Guid uid = Guid.NewGuid();
			this.Id = uid.ToString();
			List<IPlayer> players = new List<IPlayer>();
			players.Add (playerA);
			players.Add (playerB);
			this.Players = players;
			this.Venue = venue;
			this.MatchConfiguration = matchConfigurartion;
		}

		public ChallengeDefault(String id, IPlayer playerA, IPlayer playerB, IVenue venue, MatchConfiguration matchConfigurartion)
		{
			this.Id = id;
			List<IPlayer> players = new List<IPlayer>();
			players.Add (playerA);
			players.Add (playerB);
			this.Players = players;
			this.Venue = venue;
			this.MatchConfiguration = matchConfigurartion;
		}

		public override String Type { get { return TYPE; } }
		public override bool AllowReplacePlayers { get { return false; } }
		public override bool IsCustomChallenge { get { return false; } }
		public override bool IsRematchChallenge { get { return false; } }	
	}

	/// <summary>
	/// Wraps one reason string; ChallengeManager fills it with ChallengeRejectType constants.
	/// </summary>
	public class ChallengeRejectReason
	{
		private String reason;

		public String Reason 
		{ 
			get
			{ 
				return reason; 
			}
		}

		public ChallengeRejectReason(String reason)
		{
			this.reason = reason;
		}
	}

	public class ChallengeRematch : AbstractChallenge
	{
		public const String TYPE = "rematch";

		public ChallengeRematch(IMatch match)
		{
			// Copies the match's players into a new list, so later changes to the match's list do
			// not affect this challenge. Id and MatchId both take match.Id, and the configuration
			// is rebuilt from the match's three type modes and its players mode.
			List<IPlayer> players = new List<IPlayer>();
			match.Players.ForEach(player => players.Add(player));
			this.Id = match.Id;
			this.MatchId = match.Id;
			this.Players = players;
			this.Venue = match.Venue;
			this.MatchConfiguration = new MatchConfiguration(match.TypeModeA, match.TypeModeB, match.TypeModeC, match.PlayersMode);
		}

		public ChallengeRematch(List<IPlayer> players, IVenue venue, MatchConfiguration matchConfigurartion, String matchId)
		{
			// Id and MatchId are both set to matchId, the same as in the match-based constructor.
			this.Id = matchId;
			this.Players = players;
			this.Venue = venue;
			this.MatchConfiguration = matchConfigurartion;
			this.MatchId = matchId;
		}

		public override String Type { get { return TYPE; } }
		public override bool AllowReplacePlayers { get { return false; } }
		public override bool IsCustomChallenge { get { return false; } }
		public override bool IsRematchChallenge { get { return true; } }

		public String MatchId
		{
			get;
			private set;
		}
	}

	public class ChallengeRejectType
	{
		/// <summary>
		/// PLAYER_REJECT and PLAYER_REJECTS_CHALLENGE hold the same string, so comparing a Reason
		/// cannot tell them apart.
		/// </summary>
		public const String PLAYER_REJECT 				= "challenge_has_been_rejected";
		public const String PLAYER_IS_PLAYING 			= "challenge_cancel_reason_player_is_playing";
		public const String PLAYER_IS_OFFLINE 			= "challenge_cancel_reason_player_is_offline";
		public const String PLAYER_IS_OTHER_GAME	 	= "challenge_cancel_reason_player_is_in_other_game";
		public const String VALIDATION_VENUE_VIP		= "challenge_cancel_reason_player_validation_venue_vip";
		public const String VALIDATION_VENUE_LEVEL		= "challenge_cancel_reason_player_validation_venue_level";
		public const String GENERIC						= "challenge_cancel_reason_player_validation";
		public const String INVALID_DEVICE				= "challenge_cancel_reason_player_invalid_device";

		public const String PLAYER_REJECTS_CHALLENGE 	= "challenge_has_been_rejected";
	}
}
