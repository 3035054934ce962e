/*
 * Handles ACCEPT_MATCH_DRAW by having the SmartFox server mediator send the draw acceptance; the
 * event payload is ignored, and every dispatch runs it again.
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

    public class DrawAcceptCommand : RawCommand {
        #region Injects
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        #endregion

        public override void Run ()
        {
            sfsMediator.RequestAcceptDraw();
        }
    }
}
