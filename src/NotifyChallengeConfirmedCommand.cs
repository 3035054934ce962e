/*
 * Reacts to a challenge the server has confirmed. It builds a localized toast that names the
 * opponent, clears the panel loader's buffer, then shows the loader panel and the toast. The event
 * payload must be an IChallenge.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class NotifyChallengeConfirmedCommand : RawCommand
    {
        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IChallengeManager challengeManager { get; set;}
        [Inject]
        public ILoaderPanelLauncher loaderPanelLaunche { get; set; }
        [Inject]
        public IPanelLoader panelLoader { get; set; }

        public override void Run()
        {
            IChallenge challenge = (IChallenge)evt.data;

            // The opponent is the first player whose username differs from the session player's.
            // If there is no such player, Find returns null and reading oponent.Username below
            // throws.
            IPlayer oponent = challenge.Players.Find(playerNode => {return !playerNode.Username.Equals(session.Player.Username);});

            string tag = Trans.Challenge.challenge_has_been_confirmed;
            // Trans.Vars fills the name placeholder of the translated text with the opponent's
            // username.
            string message = Trans.Vars(tag, new Dictionary<string, string> {{"name", oponent.Username}});

            panelLoader.ClearBufferAndCallback();

            loaderPanelLaunche.Show();
            notificationPanelLauncher.Toast(message);
        }
    }
}
