/*
 * On every ACTION_ADDED_TO_BUFFER dispatch, tells the connection checker that an action has
 * arrived; the payload is not read.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class OnActionAddedToBufferCommand : RawCommand
    {
        #region Injects
        [Inject]
        public IConnectionChecker connectionChecker { get; set; }
        #endregion

        public override void Run()
        {
            connectionChecker.ConfirmActionReceived();
        }
    }
}
