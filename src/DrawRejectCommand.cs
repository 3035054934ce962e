/*
 * Handles REJECT_MATCH_DRAW by sending the rejection through the SmartFox mediator and then
 * showing the translated reject_draw toast. The toast follows the request call directly, and
 * nothing here waits for a server reply.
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

    public class DrawRejectCommand : RawCommand {
        #region Injects
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }
        #endregion

        public override void Run ()
        {
            sfsMediator.RequestRejectDraw();
			notificationPanelLauncher.Toast(Trans.Game.reject_draw);
        }
    }
}
