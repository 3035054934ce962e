/*
 * Answers each CONNECTION_CHECKER_REQUEST by having the connection checker confirm the user's
 * status; the event payload is ignored.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class OnGameRequestConnectionStatusCommand : RawCommand
    {
        #region Injects
        [Inject]
        public IConnectionChecker connectionChecker { get; set; }
        #endregion

        public override void Run()
        {
            connectionChecker.ConfirmUserStatus();
        }
    }
}
