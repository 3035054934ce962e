/*
 * Builds, from a MatchDto and a list of known players, a view of one match. The constructor parses
 * the timestamps and maps the mode list into a players mode and up to three game modes. It also
 * builds a Venue from the venue DTO, keeps the players that belong to the match in the DTO's
 * order, and picks the open or closed state. The DTO stays in a public field, and the finish flags
 * and result are read from it on each call. The mapping steps expect the nested DTO objects and
 * lists to exist and throw when they are null.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
    public class MatchInfo : IMatchInfo
    {
        //---------------------------------------
        // Constants
        //--------------------------------------
        private const int PLAYERS_MODE_INDEX = 0;
        /// <summary>
        /// Positions in matchConfig.modes: index 0 holds the players mode and indexes 1 to 3 hold
        /// the game modes.
        /// </summary>
        private const int TYPE_MODE_A_INDEX = 1;
        private const int TYPE_MODE_B_INDEX = 2;
        private const int TYPE_MODE_C_INDEX = 3;

        //---------------------------------------
        // Properties
        //--------------------------------------
        private string id;
        private DateTime createdAt;
        private DateTime closedAt;

        private IGameMode typeModeA;
        private IGameMode typeModeB;
        private IGameMode typeModeC;

        private IPlayersMode playersMode;

        private IVenue venue;

        private IMatchState state;

        private List<IPlayer> players = new List<IPlayer>();

        private List<IPlayer> offlinePlayers = new List<IPlayer>();

        private List<IPlayer> maxDailyPointsReachedPlayers = new List<IPlayer>();

        //---------------------------------------
        public MatchDto matchDto;

        //---------------------------------------
        // Constructor
        //---------------------------------------
        public MatchInfo(MatchDto matchDto, List<IPlayer> players)
        {
            this.matchDto = matchDto;

            id = matchDto.id;
            // Convert.ToDateTime returns DateTime.MinValue for a null string and throws
            // FormatException for text it cannot parse under the current culture.
            createdAt = Convert.ToDateTime(matchDto.createdAt);
            closedAt = Convert.ToDateTime(matchDto.closedAt);

            MapGamesModes(matchDto);

            venue = new Venue(matchDto.venue.name, matchDto.venue.bet, matchDto.venue.minimumLevel, matchDto.venue.isVip);

            MapPlayers(matchDto, players);

            // Only the exact, case-sensitive "OPEN" gives the open state; an empty or any other
            // value means closed.
            if ("OPEN" == matchDto.state.state)
            {
                state = new OpenMatchState();
            }
            else
            {
                state = new CloseMatchState();
            }
        }

        //---------------------------------------
        // Properties
        //---------------------------------------
        public string Id
        {
            get
            {
                return id;
            }
        }

        public DateTime CreatedAt
        {
            get
            {
                return createdAt;
            }
        }

        public DateTime ClosedAt
        {
            get
            {
                return closedAt;
            }
        }

        public IGameMode TypeModeA
        {
            get
            {
                return typeModeA;
            }
        }

        public IGameMode TypeModeB
        {
            get
            {
                return typeModeB;
            }
        }

        public IGameMode TypeModeC
        {
            get
            {
                return typeModeC;
            }
        }

        public IPlayersMode PlayersMode
        {
            get
            {
                return playersMode;
            }
        }

        public IVenue Venue
        {
            get
            {
                return venue;
            }
        }

        public List<IPlayer> Players
        {
            get
            {
                return players;
            }
        }

        public List<IPlayer> OfflinePlayers
        {
            get
            {
                return offlinePlayers;
            }
        }

        public List<IPlayer> MaxDailyPointsReachedPlayers
        {
            get
            {
                return maxDailyPointsReachedPlayers;
            }
        }


        public IMatchState State
        {
            get
            {
                return state;
            }
        }

        /// <summary>
        /// Returns one entry from the results dictionary, or null when there is none.
        /// </summary>
        public MatchResultDto MatchResult
        {
            get
            {
                return GetAnyMatchResult();
            }
        }

        //---------------------------------------
        // Interface Methods
        //---------------------------------------
        public bool Is2PlayersMode()
        {
            // Same name checks as AbstractMatch, made against the players mode built from the
            // DTO's first mode entry.
            return PlayersMode.Name == "Players2Mode";
        }

        public bool Is3PlayersMode()
        {
            return PlayersMode.Name == "Players3Mode";
        }

        public bool Is4PlayersMode()
        {
            return PlayersMode.Name == Players4Mode.NAME;
        }

        public bool IsCouplesMode()
        {
            return PlayersMode.Name == "CouplesMode";
        }

        /// <summary>
        /// A null DTO or finish info throws inside the try and counts as invalid; IsCheat and
        /// IsProcessed answer false in that case.
        /// </summary>
        public bool IsInvalid()
        {
            try
            {
                return matchDto.matchFinishInfo.isInvalid;
            }
            catch (Exception)
            {
                return true;
            }
        }

        public bool IsCheat()
        {
            try
            {
                return matchDto.matchFinishInfo.isCheat;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsProcessed()
        {
            try
            {
                return matchDto.matchFinishInfo.isProcessed;
            }
            catch (Exception)
            {
                return false;
            }
        }


        //---------------------------------------
        // Helpers
        //---------------------------------------
        private MatchResultDto GetAnyMatchResult()
        {
            // A null at any level, or an empty dictionary, gives null.
            if (matchDto == null || matchDto.matchFinishInfo == null || matchDto.matchFinishInfo.results == null || matchDto.matchFinishInfo.results.Count == 0)
            {
                return null;
            }

            // Returns the first value the dictionary enumerates, so with several results the key
            // does not choose which one is returned.
            foreach (KeyValuePair<string, MatchResultDto> kvp in matchDto.matchFinishInfo.results)
            {
                return kvp.Value;
            }

            return null;
        }

        private void MapPlayers(MatchDto matchDto, List<IPlayer> players)
        {
            this.players.Clear();
            offlinePlayers.Clear();

            // Names are matched to the given players by exact username. A name with no matching
            // player is dropped, and a repeated name adds the same player twice.
            matchDto.matchFinishInfo.offlinePlayerNames.ForEach(username =>
            {
                IPlayer offlinePlayer = players.Find(playerNode => playerNode.Username.Equals(username));
                if (offlinePlayer != null)
                {
                    offlinePlayers.Add(offlinePlayer);
                }
            });

            matchDto.matchFinishInfo.maxDailyPointsReachedNames.ForEach(username =>
            {
                IPlayer maxDailyPointsReachedPlayer = players.Find(playerNode => playerNode.Username.Equals(username));
                if (maxDailyPointsReachedPlayer != null)
                {
                    maxDailyPointsReachedPlayers.Add(maxDailyPointsReachedPlayer);
                }
            });

            // Membership is decided by UserId, while the offline and daily-maximum lists match by
            // Username.
            foreach (IPlayer player in players)
            {
                if (matchDto.playerIds.Contains(player.UserId))
                {
                    this.players.Add(player);
                }
            }
            // Orders players by their position in playerIds. Example: playerIds [u3, u1] with
            // players u1 and u3 gives [u3, u1].
            this.players.Sort((playerA, playerB) =>
            {
                int indexA = matchDto.playerIds.IndexOf(playerA.UserId);
                int indexB = matchDto.playerIds.IndexOf(playerB.UserId);

                return indexA.CompareTo(indexB);
            });
        }

        private void MapGamesModes(MatchDto matchDto)
        {
            // Needs at least two entries, index 0 for the players mode and index 1 for mode A;
            // fewer throws ArgumentOutOfRangeException.
            int numberOfGameModes = matchDto.matchConfig.modes.Count;

            GameModeDto gameMode = matchDto.matchConfig.modes[PLAYERS_MODE_INDEX];
            // The couples flag comes only from the name, because the DTO has no separate field for
            // it.
            bool isCouples = gameMode.name.Equals("CouplesMode") ? true : false;
            playersMode = new PlayersMode(gameMode.name, gameMode.numberOfPlayers, isCouples);

            typeModeA = new GameMode(matchDto.matchConfig.modes[TYPE_MODE_A_INDEX].name);
            // 2 entries give A only, 3 give A and B, and 4 or more give A, B and C; entries past
            // index 3 are ignored.
            if (numberOfGameModes > 2)
            {
                typeModeB = new GameMode(matchDto.matchConfig.modes[TYPE_MODE_B_INDEX].name);
            }

            if (numberOfGameModes > 3)
            {
                typeModeC = new GameMode(matchDto.matchConfig.modes[TYPE_MODE_C_INDEX].name);
            }
        }
    }
}
