/*
 * Ends the match as a draw on the server's order: turn timing stops at once, and the toast is
 * closed and the draw finalized after a delay that is random when an NPC plays and zero otherwise.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace CoreNS
{
    public class OnServerFinishMatchWithDrawCommand : RawCommand
    {
        [Inject]
        public IMatchFinisher matchFinisher{ get; set; }

        [Inject]
        public IMatchManager matchManager{ get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
        public ITurnTimeManager turnTimeManager { get; set; }

        public OnServerFinishMatchWithDrawCommand ()
        {
        }

        public override void Run ()
        {
            int secondsDelay = 0;
            // With an NPC the delay is 500 plus Random.Range(0, 1500), so 500 to 1999; without one
            // it stays 0.
            if (matchManager.Match.Players.Exists(player => { return player.IsNpc (); }))
                secondsDelay = 500 + UnityEngine.Random.Range (0, 1500);
            // Stopped before the delay so the turn clock does not run on while the finish waits.
            turnTimeManager.StopTurn ();
            MyTimer.setTimeout (delegate() {
                notificationPanelLauncher.ForceCloseToast ();
                matchFinisher.FinalizeWithDraw ();
            }, secondsDelay);
        }
    }
}
