using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class OnPostProcessResyncronizeCommand : RawCommand {
        #region Injects
        [Inject]
        public IActionProvider actionProvider { get; set; }
        #endregion

        public override void Run ()
        {
            // Waits 3000 ms and then has the action provider ask the server for lost actions; Run
            // returns before that request is made.
            MyTimer.setTimeout(delegate
            {
                this.actionProvider.RequestLostActionsToServer();

            }, 3000);
        }
    }
}
