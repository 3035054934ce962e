/*
 * Turns a buffered match list query into a MatchListRequest built from its player ids and last
 * match id, and sends it through the server mediator.
 */
using strange.extensions.command.impl;
using GameNS;

namespace CoreNS
{
    public class OnMatchListRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnMatchListRequestCommand ()
        {
        }

        public override void Run ()
        {
            MatchListBufferRequest request = (MatchListBufferRequest)evt.data;
            MatchListRequest databaseRequest = new MatchListRequest (request.PlayerIds, request.LastMatchId);
            sfsMediator.RequestMatchesList (databaseRequest);
        }
    }
}
