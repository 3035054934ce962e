/*
 * Moves match state between MatchLogic and a MatchStatus. SnapStatus copies the board strings,
 * history, counters and both players' seconds out. ProcessStatus reacts to an incoming status by
 * dispatching either an initial-status request or a resync event, then reopening the scene
 * transition.
 */
using CoreNS;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.reflector.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace GameNS
{
    public class MatchStatusHandle : CoreNS.IMatchStatusHandle
    {
		#region Dependency Injection

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }
        [Inject]
        public MatchLogic matchLogic { get; set; }
        [Inject]
        public IPlayerManager playerManager { get; set; }
        [Inject]
        public IActionProvider actionProvider { get; set; }
        [Inject]
        public SceneTransitionService sceneTransitionService { get; set; }
		#endregion

		#region Methods

		/// <summary>
		/// Players 0 and 1 must exist. lastStatus is the same list object as matchLogic.lastStatus,
		/// so later AddOneLastStatus calls also change this snapshot.
		/// </summary>
		public IMatchStatus SnapStatus ()
		{
			MatchStatus matchStatus = new MatchStatus ();
			matchStatus.status = matchLogic.GetStatus();
			matchStatus.lastStatus = matchLogic.lastStatus;
			matchStatus.moves = matchLogic.moves;
			matchStatus.whitePlayerIndex = matchLogic.whitePlayerIndex;
			matchStatus.seconds0 = playerManager.GetPlayer<ChessPlayer> (0).seconds;
			matchStatus.seconds1 = playerManager.GetPlayer<ChessPlayer> (1).seconds;

			return matchStatus;
		}

		public void ProcessStatus (IMatchStatus _matchStatus)
		{
			sceneTransitionService.ClosePosition();

            // The value returned by CreateNextActionId picks the path: 1 or less requests the
            // initial status, anything higher resyncs with the received status, which must be a
            // MatchStatus for the cast to succeed.
            if (actionProvider.CreateNextActionId() <= 1)
            {
                dispatcher.Dispatch("GAME_REQUEST_INITIAL_STATUS");
            }
            else
            {
                MatchStatus matchStatus = (MatchStatus)_matchStatus;
                dispatcher.Dispatch("resync", matchStatus);
            }

            // OpenAnimation runs later through MyTimer with 2000 as the delay, on both paths,
            // after ClosePosition ran at the start.
            MyTimer.setTimeout(delegate () {
               
				sceneTransitionService.OpenAnimation();

			}, 2000, false);
        }

		#endregion
    }
}
