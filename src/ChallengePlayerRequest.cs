/*
 * Flattens an IChallenge into strings, two lists and a flag so the mediator's challenge commands
 * can serialize it. Players become usernames, and a null player slot becomes an empty string, so
 * each entry stays at its player's position. The match configuration's non-null modes become a
 * list of names. Both lists are created before anything is added to them.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class ChallengePlayerRequest
	{
		public ChallengePlayerRequest (IChallenge challenge)
		{
			playerNames = new List<string> ();
			gameModes = new List<string> ();

			id = challenge.Id;
			allowReplacePlayers = challenge.AllowReplacePlayers;

			// Visits challenge.Players in order, so playerNames has one entry per slot, null slots
			// included.
			challenge.Players.ForEach (delegate(IPlayer player) 
				{
					if (player != null) 
					{
						playerNames.Add (player.Username);
					} 
					else 
					{
						// An empty string stands in for a missing player so positions still line
						// up; for example, players [p1, null, p3] give ["p1's name", "", "p3's
						// name"].
						playerNames.Add (string.Empty);
					}
				});

			// challenge.Venue and challenge.MatchConfiguration are read without null checks, so a
			// null value for either throws here.
			venue = challenge.Venue.Name;
			type = challenge.Type;

			// Modes are appended in the fixed order A, B, C, players mode, skipping nulls. If only
			// TypeModeA and PlayersMode are set, the list holds two names, and a name's index no
			// longer shows which mode it came from.
			if (challenge.MatchConfiguration.TypeModeA != null)
				gameModes.Add (challenge.MatchConfiguration.TypeModeA.Name);

			if (challenge.MatchConfiguration.TypeModeB != null)
				gameModes.Add (challenge.MatchConfiguration.TypeModeB.Name);

			if (challenge.MatchConfiguration.TypeModeC != null)
				gameModes.Add (challenge.MatchConfiguration.TypeModeC.Name);

			if (challenge.MatchConfiguration.PlayersMode != null)
				gameModes.Add (challenge.MatchConfiguration.PlayersMode.Name);
		}

		[SfsConvert("a")]
		public string id {get; set;}

		[SfsConvert("b")]
		public List<string> playerNames {get; set;}

		[SfsConvert("c")]
		public string venue {get; set;}

		[SfsConvert("d")]
		public List<string> gameModes {get; set;}

		[SfsConvert("e")]
		public bool allowReplacePlayers {get; set;}

		[SfsConvert("f")]
		public string type {get; set;}
	}
}
