/*
 * Copies a buffered highscore query into a server HighscoreRequest field by field and sends it
 * through the server mediator.
 */
using strange.extensions.command.impl;
using GameNS;

namespace CoreNS
{
    public class OnHighscoreRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnHighscoreRequestCommand ()
        {

        }

        public override void Run ()
        {
            HighscoreBufferRequest request = (HighscoreBufferRequest)evt.data;
            HighscoreRequest hRequest = new HighscoreRequest ();
            hRequest.Temporality = request.Temporality;
            hRequest.Filter = request.Filter;
            hRequest.ListBy = request.ListBy;
            hRequest.FromIndex = request.FromIndex;
            hRequest.UserId = request.UserId;
            // Only the country code of the location is sent, so request.Location must be set on
            // the buffer request.
            hRequest.CountryCode = request.Location.CountryCode;
            sfsMediator.RequestHighscore (hRequest);
        }
    }
}
