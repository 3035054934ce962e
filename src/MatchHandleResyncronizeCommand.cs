/*
 * Starts match resynchronization and arms a ten-second check on it.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class MatchHandleResyncronizeCommand : RawCommand
    {
        #region Injects
        [Inject]
        public IResyncronizer resyncronizer { get; set; }
        [Inject]
        public ISystemStatus systemStatus { get; set; }
        #endregion

        public override void Run()
        {
            resyncronizer.StartResyncronize();
            // After 10000 ms, a resync still in progress counts as failed and forces a game
            // disconnection error. The cast requires systemStatus to be the concrete SystemStatus.
            MyTimer.setTimeout(delegate {
                if(resyncronizer.IsResyncronizing())
                    ((SystemStatus)systemStatus).ForceDisconnectionGameError();
            }, 10000);
        }
    }
}
