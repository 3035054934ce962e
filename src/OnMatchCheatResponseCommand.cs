/*
 * Handles the server's report of a cheat in a match. The session player is rebuilt from the player
 * data in the reply, carrying over friends, a copy of blocked players, login and VIP bonus info,
 * business token, email, session token and ratings from the old player, then saved. If the user is
 * in or heading to the scene of that same match, the client goes home with the reply; otherwise a
 * translated notice is shown in a prompt and sent as a chat notification.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;
using Sfs2X.Entities;
using System.Collections.Generic;

namespace CoreNS
{
    public class OnMatchCheatResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IPlayerFactory factory { get; set; }

        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
        public IChatManager chatManager { get; set; }

        [Inject]
        public ISceneController sceneController{ get; set; }

        [Inject ( strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER )]
        public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher{ get; set; }

        public OnMatchCheatResponseCommand ()
        {
        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            MatchCheatResponse matchCheatResponse = sfsSerializer.Deserialize<MatchCheatResponse>(new MatchCheatResponse(), data);
            // Bonus values are read from the player still in the session, before SavePlayer
            // replaces it.
            LoginBonusInfo loginBonusInfo = new LoginBonusInfo(session.Player.LoginBonus, session.Player.VipBonus, session.Player.HasLoginBonus, session.Player.HasVipBonus);
            ISessionPlayer oldSessionPlayer = session.Player;
            // Only the profile comes from the server's DTO; every other argument is taken from the
            // old player so the swap keeps this local state.
            ISessionPlayer playerData = factory.CreateSessionPlayer(GetPlayerDto(matchCheatResponse), oldSessionPlayer.UserFriends, oldSessionPlayer.CloneBlockedPlayers(), loginBonusInfo, oldSessionPlayer.FacebookBusinessToken, oldSessionPlayer.Email, oldSessionPlayer.SessionToken, oldSessionPlayer.UserRatings);
            session.SavePlayer(playerData);
            // The branch is decided after the new player is saved, so both paths see the updated
            // player.
            if (IsPlayingCheatMatch(matchCheatResponse)) {
                CommunicateCheatMatchWhenStillPlayingAMatch(matchCheatResponse);
            } else {
                CommunicateCheatMatch(matchCheatResponse);
            }
        }

        /// <summary>
        /// True only when the next scene is "Match" and the manager's current match has the
        /// reported id; a null current match gives false.
        /// </summary>
        private bool IsPlayingCheatMatch(MatchCheatResponse matchCheatResponse)
        {
            IMatch playingMatch = matchManager.Match;
            // NextScene is checked, so a pending move into the match scene already counts as
            // playing.
            bool isMatchScene = sceneController.SceneChangeInfo.NextScene.Equals ("Match");
            bool isSameMatch = (playingMatch != null && playingMatch.Id.Equals (matchCheatResponse.matchId));
            return isMatchScene && isSameMatch;
        }

        private void CommunicateCheatMatchWhenStillPlayingAMatch(MatchCheatResponse matchCheatResponse)
        {
            sceneController.GoToHome (matchCheatResponse);
        }

        /// <summary>
        /// Builds the message from the cheat_notification template with the username and match_id
        /// variables, then shows it in a prompt and posts the same text to the chat.
        /// </summary>
        private void CommunicateCheatMatch(MatchCheatResponse matchCheatResponse)
        {
            Dictionary<string, string> vars = new Dictionary<string, string> ();
            vars.Add ("username", session.Player.Username);
            vars.Add ("match_id", matchCheatResponse.matchId);
            string msg = Trans.Vars (Trans.Notifications.cheat_notification, vars);
            notificationPanelLauncher.Prompt (msg);
            chatManager.SendNotificationMessage (msg);
        }

        /// <summary>
        /// playerData is decoded by the general serializer, not the SmartFox one that unpacked the
        /// reply.
        /// </summary>
        private PlayerDto GetPlayerDto(MatchCheatResponse matchCheatResponse)
        {
            return serializer.Deserialize<PlayerDto>(matchCheatResponse.playerData);
        }
    }
}
