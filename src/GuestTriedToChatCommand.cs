/*
 * Shows the translated only_register_can_chat toast when GUEST_TRIED_TO_CHAT fires. The binding is
 * Once, so later dispatches in the same context no longer reach this command.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Requests;
using Sfs2X.Logging;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using Sfs2X.Entities.Data;

namespace CoreNS
{
    public class GuestTriedToChatCommand : RawCommand {
        #region Injects
        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }
        #endregion

        public override void Run ()
        {
            this.notificationPanelLauncher.Toast(Trans.Chat.only_register_can_chat);
        }
    }
}
