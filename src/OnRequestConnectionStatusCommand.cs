/*
 * Sends the connection status through the server mediator and then dispatches
 * CONNECTION_CHECKER_REQUEST on the command's dispatcher.
 */
using strange.extensions.command.impl;

namespace CoreNS
{
    public class OnRequestConnectionStatusCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnRequestConnectionStatusCommand ()
        {

        }

        public override void Run ()
        {
            sfsMediator.SendConnectionStatus ();
            dispatcher.Dispatch("CONNECTION_CHECKER_REQUEST");
        }
    }
}
