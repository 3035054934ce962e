/*
 * Reports a finished match. It casts the event payload to IMatchFinishInfo and updates the idle
 * status. For online matches it then sends a MatchResultRequest built from the result and stops
 * the Time Running Out effect.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class CommunicateMatchResultToServerCommand : StateCommand {
        #region Injects
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
		[Inject]
		public ISession session { get; set; }
        [Inject]
        public IPlayerStatusManager playerStatusManager { get; set; }
		[Inject]
		public IFXManager fxManager { get; set; }
        #endregion

        public override void Run ()
        {
            var matchFinishInfo = (IMatchFinishInfo)evt.data;

            // Idle status is updated before the online check, so offline matches get it too; only
            // the request and the effect stop are limited to online matches.
            this.playerStatusManager.UpdateIdleStatus();
            if (!matchFinishInfo.Match.IsOnline())
                return;

			var request = new MatchResultRequest(matchFinishInfo.MatchResult);
            sfsMediator.RequestMatchResult(request);

			this.fxManager.Stop("Time Running Out");
        }
    }
}
