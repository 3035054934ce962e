/*
 * Wraps a list of match ids from the event into an ObjectInfoRequest and sends it through the
 * server mediator to ask for those matches' details.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace CoreNS
{
    public class OnMatchesInfoRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnMatchesInfoRequestCommand ()
        {
        }

        public override void Run ()
        {
            // The event data must be a List<string>, or this cast throws.
            List<string> matchIds = (List<string>)evt.data;
            ObjectInfoRequest request = new ObjectInfoRequest (matchIds);
            sfsMediator.RequestMatchesInfo (request);
        }
    }
}
