/*
 * Shows a localized toast when a challenge is rejected, unless the player is in the Limbo or Match
 * scene or is playing an online match. Run unpacks a ChallengeRejectEvent and passes it to
 * NotifyChallengeRejected. That method picks a translation key from the reject reason, swaps one
 * key on iOS and fills in the opponent's name. Any exception inside is discarded, so a failure
 * simply means no toast.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class NotifyChallengeRejectedCommand : RawCommand
    {
        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public ISceneController sceneController {get;set;}
        [Inject]
        public ISmartfoxServerMediator sfsMediator {get;set;}
        [Inject]
        public IPlatformInfo platformInfo {get;set;}

        [Inject]
        public IPlayerInfoProvider playerInfoProvider {get;set;}

        public override void Run()
        {
            ChallengeRejectEvent challengeEvent = (ChallengeRejectEvent)evt.data;
            NotifyChallengeRejected(challengeEvent);
        }

        private void NotifyChallengeRejected(ChallengeRejectEvent challengeEvent){
            try
            {
                IChallenge challenge = challengeEvent.Challenge;
                ChallengeRejectReason rejectReason = challengeEvent.RejectReason;
                // A null challenge leaves no one to name, so nothing is shown.
                if (null == challenge) return;
                if(sceneController.IsCurrentScene("Limbo") || sceneController.IsCurrentScene("Match")) return;
                if(sfsMediator.IamPlayingOnlineMatch()) return;


                // Null player entries are skipped before the username comparison.
                IPlayer oponent = challenge.Players.Find(playerNode => {return null != playerNode && !playerNode.Username.Equals(session.Player.Username);});
                // The key is "Challenge/" followed by the reason text, so each reason maps to its
                // own translation entry.
                string tag = Trans.Get("Challenge/" + rejectReason.Reason);

                // On iOS the invalid-device message is replaced by the validation message. Other
                // platforms keep the text for the reason as given.
                if(platformInfo.IsIos() && (tag == Trans.Challenge.challenge_cancel_reason_player_invalid_device))
                    tag = Trans.Challenge.challenge_cancel_reason_player_validation;

                string message = Trans.Vars(tag, new Dictionary<string, string>(){{"name", oponent.Username}});
                
                notificationPanelLauncher.Toast(message);
            }catch {}
        }
    }
}
