/*
 * Sends the quit-match request through the SmartFox mediator. The binding is Once, so only the
 * first GAME_COMUNICATE_QUIT_MATCH dispatch runs it.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class CommunicateQuitToServerCommand : RawCommand {
        #region Injects
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        #endregion

        public override void Run ()
        {
            sfsMediator.RequestQuitMatch();
        }
    }
}
