/*
 * Handles GAME_PROCESS_MATCHSTATUS_ON_NEW_ROUND, which StartMatchCommand dispatches on a round
 * change. It recovers the stored match status and feeds it straight back into processing.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class ProcessMatchStatusOnNewRoundCommand : RawCommand {

        #region Injects
        [Inject]
        public IMatchStatusManager matchStatusManager { get; set; }
        #endregion

        public override void Run ()
        {
            var matchStatus = matchStatusManager.RecoverStatus();
            matchStatusManager.ProcessStatus(matchStatus);
        }
    }
}
