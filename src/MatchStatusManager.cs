/*
 * Keeps at most one saved match status and hands snapshotting and processing to a bound handle.
 * SnapStatus takes a snapshot from the handle and stamps it with the turn manager's current
 * player. ProcessStatus runs the handle's processing between PRE_ and POST_PROCESS_MATCH_STATUS
 * events. BindMatchStatusHandle must run before SnapStatus or ProcessStatus, which otherwise throw
 * on the null handle.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class MatchStatusManager : IMatchStatusManager, IMatchStatusHandle
    {
        private IMatchStatus savedMatchStatus;
        private IMatchStatusHandle matchStatusHandle;

        public MatchStatusManager()
        {
        }

        //---------------------------------------
        // Services
        //---------------------------------------
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

        [Inject]
        public ITurnManager turnManager { get; set; }

        [Inject]
        public IActionProvider actionProvider { get; set; }

        public void BindMatchStatusHandle(IMatchStatusHandle matchStatusHandle){
            this.matchStatusHandle = matchStatusHandle;
        }

        public void SaveStatus(IMatchStatus matchStatus)
        {
            savedMatchStatus = matchStatus;
        }

        public IMatchStatus SnapStatus()
        {
            IMatchStatus matchStatus = matchStatusHandle.SnapStatus();
            matchStatus.turnPlayerName = turnManager.GetTurnPlayer().Username;

            return matchStatus;
        }

        public void SnapAndSaveStatus()
        {
            IMatchStatus matchStatus = SnapStatus();
            SaveStatus(matchStatus);
        }

        public IMatchStatus RecoverStatus()
        {
            // The saved status is handed over once: the slot is cleared, so a second call returns
            // null until the next save.
            IMatchStatus recoveredStatus = savedMatchStatus;
            savedMatchStatus = null;
            return recoveredStatus;
        }

        public void ProcessStatus(IMatchStatus matchStatus)
        {
            dispatcher.Dispatch("PRE_PROCESS_MATCH_STATUS");
            matchStatusHandle.ProcessStatus(matchStatus);
            dispatcher.Dispatch("POST_PROCESS_MATCH_STATUS");
        }

        /// <summary>
        /// Clears only the saved status and keeps the bound handle.
        /// </summary>
        public void Reset(){
            savedMatchStatus = null;
        }
    }
}
