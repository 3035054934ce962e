/*
 * Builds a ranking request for the player in the buffered event, sending that player's user id and
 * country code through the server mediator.
 */
using strange.extensions.command.impl;

namespace CoreNS
{
    public class OnRankingRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnRankingRequestCommand ()
        {

        }

        public override void Run ()
        {
            RankingBufferRequest request = (RankingBufferRequest)evt.data;
            RankingRequest rRequest = new RankingRequest ();
            rRequest.UserId = request.Player.UserId;
            // request.Player.Location must be set, since its country code is read here.
            rRequest.CountryCode = request.Player.Location.CountryCode;
            sfsMediator.RequestRanking (rRequest);
        }
    }
}
