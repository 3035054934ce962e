/*
 * Sends the match-cheat request through the SmartFox server mediator; the event payload is not
 * read.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class CommunicateGameCheatToServerCommand : RawCommand {
        #region Injects
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        #endregion

        public override void Run ()
        {
            sfsMediator.RequestMatchCheat();
        }
    }
}
