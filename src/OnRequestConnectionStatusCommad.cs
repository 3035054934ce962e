/*
 * Asks the server mediator to send the connection status; nothing else happens in this command.
 */
using strange.extensions.command.impl;

namespace CoreNS
{
    public class OnRequestConnectionStatusCommad : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnRequestConnectionStatusCommad ()
        {

        }

        public override void Run ()
        {
            sfsMediator.SendConnectionStatus ();
        }
    }
}
