/*
 * Handles PROPOSE_MATCH_DRAW by asking the SmartFox mediator for a draw proposal; unlike the NPC
 * variant, it passes no username.
 */
namespace CoreNS
{
	using strange.extensions.command.impl;
	using strange.extensions.context.api;

    public class DrawProposeCommand : RawCommand {
        #region Injects
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        #endregion

        public override void Run ()
        {
            sfsMediator.RequestProposeDraw();
        }
    }
}
