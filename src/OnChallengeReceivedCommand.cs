/*
 * Handles a challenge sent to this player by the server. Run deserializes the response and stores
 * it in a field. During an online match it auto-rejects the challenge by id; otherwise it asks the
 * player info provider for the named players. Callback lines those players up with the server's
 * name order and builds a custom, rematch or default challenge. It then hands the challenge to the
 * challenge manager or auto-rejects it, depending on the scene and the player's challenge
 * settings.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChallengeReceivedCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }
        
        [Inject]
        public IChallengeManager challengeManager { get; set; }

        [Inject]
        public IPlayerInfoProvider playerInfoProvider {get;set;}
        
        [Inject]
        public ApplicationConfiguration appConfig {get;set;}

        [Inject]
        public ISmartfoxServerMediator sfsMediator {get;set;}
        
        [Inject]
        public IMatchConfigurationFactory matchConfigurationFactory {get;set;}
        
        [Inject]
        public ISession session {get;set;}

        [Inject]
        public ISceneController sceneController {get;set;}

        /// <summary>
        /// Set in Run, then read by the asynchronous Callback and by all three Create helpers.
        /// </summary>
        private ChallengePlayerResponse challengeResponse;

        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;
            challengeResponse = sfsSerializer.Deserialize<ChallengePlayerResponse>(new ChallengePlayerResponse(), responseData);
            // Only non-empty names are sent to the provider. The full list, blanks included, is
            // used later for ordering.
            List<string> usernames = challengeResponse.playerNames.FindAll(name => name != null && name != string.Empty);

            if(sfsMediator.IamPlayingOnlineMatch())
                dispatcher.Dispatch("CHALLENGE_AUTO_REJECTED_BY_USER", challengeResponse.id);
            else playerInfoProvider.RequestPlayerInfoByUsernames(usernames, Callback);
        }
        
        private void Callback(List<IPlayer> players){
          // Callback does nothing if Run never stored a response.
          if (null == challengeResponse) return;

            List<IPlayer> sanetizePlayers = new List<IPlayer>();
            // Each response name, in order, maps to the fetched player with that username, or to
            // null when none matches. This keeps positions aligned with the server's list: names
            // [a, "", b] give [A, null, B].
            challengeResponse.playerNames.ForEach(name => {
              sanetizePlayers.Add(players.Find(player => player.Username.Equals(name)));
            });

            IChallenge receivedChallenge;
            // The venue is looked up from the response's venue value.
            IVenue venue = appConfig.VenueConfiguration.Find(challengeResponse.venue);
            
            // Any exception while building or routing the challenge is discarded, and Release
            // still runs afterwards.
            try{
                if (challengeResponse.IsCustomChallenge) receivedChallenge = CreateCustomChallenge(sanetizePlayers, venue);
                else if (challengeResponse.IsRematchChallenge) receivedChallenge = CreateRematchChallenge(sanetizePlayers, venue, challengeResponse.id);
                else receivedChallenge = CreateDefaultChallenge(sanetizePlayers, venue);

                // A challenge that fails the check is not shown; its id is dispatched for an
                // automatic reject.
                if(IsValidChallengeNotification(receivedChallenge)) challengeManager.ReceiveChallenge(receivedChallenge);
                else dispatcher.Dispatch("CHALLENGE_AUTO_REJECTED_BY_USER", receivedChallenge.Id);

            }catch{}

            Release();
        }

        private ChallengeDefault CreateDefaultChallenge(List<IPlayer> players, IVenue venue) {
            MatchConfiguration matchConfig = matchConfigurationFactory.Create(challengeResponse.gameModes);
            // Default challenges use only the first two entries. With fewer than two names in the
            // response, indexing throws and the catch above swallows it.
            return new ChallengeDefault(challengeResponse.id, players[0], players[1], venue, matchConfig);
        }

        private ChallengeCustom CreateCustomChallenge(List<IPlayer> players, IVenue venue) {
            MatchConfiguration matchConfig = matchConfigurationFactory.Create(challengeResponse.gameModes);
            return new ChallengeCustom(challengeResponse.id, players, venue, matchConfig, challengeResponse.allowReplacePlayers);
        }

        private ChallengeRematch CreateRematchChallenge(List<IPlayer> players, IVenue venue, string matchId) {
            MatchConfiguration matchConfig = matchConfigurationFactory.Create(challengeResponse.gameModes);
            // The response id is passed as the rematch's matchId.
            return new ChallengeRematch(players, venue, matchConfig, matchId);
        }

        /// <summary>
        /// Checks run in this order. A rematch outside the Match scene is refused. If all
        /// challenges are enabled, the challenge is accepted; if challenges are disabled, it is
        /// refused. In friends-only mode, every non-null opponent other than the player must be a
        /// friend. Otherwise the challenge is accepted. Example: friends-only with one non-friend
        /// opponent returns false.
        /// </summary>
        private bool IsValidChallengeNotification(IChallenge challenge){
            List<IPlayer> oponents = challenge.Players.FindAll(player => player != null && !session.Player.IsMe(player));
            if (challenge.IsRematchChallenge && !sceneController.IsCurrentScene("Match")) return false;
            if( session.Settings.IsAllChallengeEnable()) return true;
            if( session.Settings.IsChallengeDisable()) return false;
            if( session.Settings.IsFriendsChallengeEnable()){
                foreach (IPlayer oponent in oponents) 
                {
                    if(!session.Player.IsFriend(oponent)) return false;
                } 
            }
            return true;
        }
    }
}
