/*
 * Handles PROPOSE_N_MATCH_DRAW by wrapping the NPC username from the event in a
 * DrawNpcProposeRequest for the SmartFox mediator.
 */
namespace CoreNS
{
	using Sfs2X;
	using Sfs2X.Core;
	using Sfs2X.Entities;
	using Sfs2X.Requests;
	using Sfs2X.Logging;
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	using strange.extensions.dispatcher.eventdispatcher.api;

    public class DrawNpcProposeCommand : RawCommand {
        #region Injects
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        #endregion

        public override void Run ()
        {
			// The payload must be the NPC's username as a string; any other type makes this cast
			// throw.
			string npcUsername = (string)evt.data;
			sfsMediator.RequestProposeNpcDraw(new DrawNpcProposeRequest(npcUsername));
        }
    }
}
