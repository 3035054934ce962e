/*
 * Collects the match records and player records that one batch request for match info needs, and
 * reports when that batch is complete. Match records are kept only if their id was requested and
 * is not already held. Players are kept once per UserId. AreAllMatchesReady holds once every
 * requested id has a record and every player id named in the held records has a matching player.
 * Callers may feed records in any order and check readiness after each addition.
 */
namespace CoreNS
{
    using System.Collections.Generic;

    public class MatchInfoBufferRequest
    {

        /// <summary>
        /// The requested match ids as passed in by the caller; the constructor stores this list
        /// itself, not a copy.
        /// </summary>
        List<string> matchesIds;
        List<MatchDto> matchesDto;
        List<IPlayer> players;
        List<string> playersIds;
        MatchInfoCallback callback;

        /// <summary>
        /// The callback is only stored here; the owning provider invokes it once AreAllMatchesReady
        /// returns true.
        /// </summary>
        public MatchInfoBufferRequest(List<string> matchIds, MatchInfoCallback callback)
        {
            this.matchesIds = matchIds;
            this.callback = callback;
            this.matchesDto = new List<MatchDto>();
            this.playersIds = new List<string>();
            this.players = new List<IPlayer>();
        }

        public List<string> PlayerNames
        {
            get
            {
                return this.matchesIds;
            }
        }

        public MatchInfoCallback Callback
        {
            get
            {
                return this.callback;
            }
        }

        public List<MatchDto> MatchesDto
        {
            get
            {
                return this.matchesDto;
            }
        }

        public List<IPlayer> Players
        {
            get
            {
                return this.players;
            }
        }

        public void AddMatchDto(MatchDto matchDto)
        {
            // A record is dropped if its id was not requested or is already held, so matchesDto
            // stays a duplicate-free subset of the requested ids.
            bool existListMatch = this.matchesIds.Exists(delegate (string id) {
                return id.Equals(matchDto.id);
            });
            bool existMatch = this.matchesDto.Exists(delegate (MatchDto matchDtoNode) {

                return matchDtoNode.id.Equals(matchDto.id);
            });

            if (!existListMatch || existMatch)
            {
                return;
            }

            this.matchesDto.Add(matchDto);
        }

        /// <summary>
        /// Adds the player unless one with the same UserId is already held; a player is accepted
        /// even when no held match lists it.
        /// </summary>
        public void AddMatchDto(IPlayer player)
        {
            if (!this.IsPlayerRequired(player))
            {
                return;
            }

            this.players.Add(player);
        }

        private bool IsPlayerRequired(IPlayer player)
        {
            return !this.players.Exists(delegate (IPlayer playerNode) {

                return playerNode.UserId == player.UserId;
            });
        }

        public bool AreAllMatchesReady()
        {
            bool areMatches = ExistAllMatches(this.matchesIds);
            bool arePlayers = this.ExistAllPlayers();

            // Example: ids {a,b}, record a held with players p1 and p2, both players held. Matches
            // give 1 of 2 found, so the result is false until record b and its players arrive.
            return areMatches && arePlayers ? true : false;
        }

        /// <summary>
        /// Checks only the players of records already held, so with no records it returns true;
        /// whether all matches are present is checked separately.
        /// </summary>
        private bool ExistAllPlayers()
        {
            foreach (MatchDto matchDto in this.MatchesDto) {

                foreach(string playerId in matchDto.playerIds)
                {
                    if(!this.players.Exists(delegate (IPlayer playerNode) {
                        return playerNode.UserId.Equals(playerId);
                    }))
                    {
                        return false;
                    }
                } 
            }

            return true;
        }

        /// <summary>
        /// Counts the requested ids that have a held record. A repeated id counts each time it
        /// finds the same record, and an empty list gives 0 == 0, which is true.
        /// </summary>
        private bool ExistAllMatches(List<string> matchesIds)
        {
            int countMatchesFounded = 0;

            foreach (string matchId in matchesIds)
            {
                if(this.matchesDto.Exists(delegate(MatchDto matchDtoNode) {
                    return matchDtoNode.id.Equals(matchId);
                })){
                    countMatchesFounded++;
                }
            }

            return matchesIds.Count == countMatchesFounded;
        }
    }
}
