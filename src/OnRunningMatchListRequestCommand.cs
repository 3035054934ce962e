/*
 * Requests the list of running matches, building its query from CreateRunningMatchesRequest rather
 * than from the buffered request's fields, and sends it through the server mediator.
 */
using strange.extensions.command.impl;
using GameNS;

namespace CoreNS
{
    public class OnRunningMatchListRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnRunningMatchListRequestCommand ()
        {
        }

        public override void Run ()
        {
            MatchListBufferRequest request = (MatchListBufferRequest)evt.data;
			MatchListRequest databaseRequest = MatchListRequest.CreateRunningMatchesRequest ();
            sfsMediator.RequestMatchesList (databaseRequest);
        }
    }
}
