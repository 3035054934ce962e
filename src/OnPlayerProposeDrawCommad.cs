/*
 * Reacts to another player proposing a draw: the request is registered for the current match and
 * the user is asked to confirm, with accept and reject wired to the draw manager.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace CoreNS
{
    public class OnPlayerProposeDrawCommad : RawCommand
    {
        [Inject]
        public IMatchManager matchManager{ get; set; }

        [Inject]
        public IDrawManager drawManager { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher{ get; set; }

        public OnPlayerProposeDrawCommad ()
        {

        }

        public override void Run ()
        {
            drawManager.RequestDraw (matchManager.Match);
            // The confirm dialog calls AcceptDraw or RejectDraw later, after Run has returned.
            notificationPanelLauncher.Confirm (Trans.Game.player_has_proposed_draw, AcceptDraw, RejectDraw);
        }

        void AcceptDraw()
        {
            drawManager.AcceptDraw ();
            // In two-player mode no toast follows the acceptance; in other modes the user is told
            // the draw is still pending.
            if (matchManager.Match.Is2PlayersMode ())
                return;
            notificationPanelLauncher.Toast (Trans.Game.waiting_draw);
        }

        void RejectDraw()
        {
            drawManager.RejectDraw ();
            // The rejecting user sees the same reject toast that OnPlayerRejectDrawCommad shows.
            notificationPanelLauncher.Toast (Trans.Game.reject_draw);
        }
    }
}
