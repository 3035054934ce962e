/*
 * Applies the server's rejection of a draw: the draw manager is told, a reject toast is shown and
 * any open confirm dialog is closed, all after a random delay when an NPC is in the match.
 */
using strange.extensions.command.impl;
using System;

namespace CoreNS
{
    public class OnPlayerRejectDrawCommad : RawCommand
    {
        [Inject]
        public IDrawManager drawManager { get; set; }

        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        public OnPlayerRejectDrawCommad ()
        {
        }

        public override void Run ()
        {
            // With an NPC present the delay becomes 2000 plus Random.Range(0, 2000), whose int
            // form excludes the top, so 2000 to 3999; without one it stays 0.
            int secondsDelay = 0;
            if (matchManager.Match.Players.Exists(player => { return player.IsNpc (); }))
                secondsDelay = 2000 + UnityEngine.Random.Range (0, 2000);
            MyTimer.setTimeout (delegate() {
                drawManager.ServerRejectsDraw ();
                notificationPanelLauncher.Toast (Trans.Game.reject_draw);
                notificationPanelLauncher.ForceCancelConfirm ();
            }, secondsDelay);
        }
    }
}
