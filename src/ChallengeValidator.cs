/*
 * Accepts a challenge only when three checks all pass: no player is listed twice, the injected
 * venue validator accepts every player for the venue, and every player shares the first player's
 * zone. All three checks run even after one fails. CanPlayerBeChallenged separately requires an
 * online player in the session player's zone who is not the session player.
 */
namespace CoreNS
{
	public class ChallengeValidator : IChallengeValidator
	{
		public ChallengeValidator ()
		{
		}

		[Inject]
		public IVenueValidator venueValidator { get; set; }

		[Inject]
		public ISession session { get; set; }

		public bool Validate(IChallenge challenge)
		{
			bool isUnique = ValidatePlayerRepeated (challenge);
			bool validVenue = ValidateVenue (challenge);
			bool validZone = ValidateZone (challenge);
			return isUnique && validVenue && validZone;
		}

		public bool CanPlayerBeChallenged(IPlayer player)
		{
			return player.IsOnline() && this.session.Player.ZoneAlias.Equals(player.ZoneAlias) && !this.session.Player.IsMe(player);
		}

		private bool ValidateVenue(IChallenge challenge)
		{
			bool isValid = true;
			challenge.Players.ForEach (player => {
				if (!venueValidator.Validate (player, challenge.Venue)) {
					isValid = false;
				}
			});
			return isValid;
		}

		private bool ValidatePlayerRepeated(IChallenge challenge)
		{
			bool isValid = true;
			challenge.Players.ForEach (player => {
				// IndexOf and LastIndexOf differ only for a player that appears twice under list
				// equality. For example, [A, B, A] gives 0 and 2 for A.
				if (challenge.Players.IndexOf (player) != challenge.Players.LastIndexOf (player)) {
					isValid = false;
				}
			});
			return isValid;
		}

		private bool ValidateZone(IChallenge challenge)
		{
			bool isValid = true;
			// Reads the first player, so an empty list throws; a one-player list always passes.
			string zoneRef = challenge.Players[0].ZoneAlias;
			challenge.Players.ForEach (player => {
				if (!player.ZoneAlias.Equals(zoneRef)) {
					isValid = false;
				}
			});
			return isValid;
		}
	}
}
