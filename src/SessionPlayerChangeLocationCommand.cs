/*
 * Takes the session player from the event and asks the server to change the player's location.
 * Only the country code of the player's location is put into the ChangeLocationRequest.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On session player update location
    /// </summary>
    public class SessionPlayerChangeLocationCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public ISession session { get; set; }

        public override void Run() {
            ISessionPlayer sessionPlayer = (ISessionPlayer)evt.data;
            ChangeLocationRequest request = new ChangeLocationRequest (sessionPlayer.Location.CountryCode);
            sfsMediator.RequestChangePlayerLocation (request);
        }
    }

}
