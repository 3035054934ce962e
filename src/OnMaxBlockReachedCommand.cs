/*
 * Reacts to the blocked-player limit being reached. In the Home scene the player gets a confirm
 * dialog whose callback opens the VIP shop panel. In any other scene only a toast is shown, so no
 * panel is loaded.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using UnityEngine;

    public class OnMaxBlockReachedCommand : RawCommand {

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public IPanelLoader panelLoader { get; set; }

        public override void Run() {

            if (sceneController.IsCurrentScene ("Home")) {
                notificationPanelLauncher.Confirm (Trans.UserProfile.max_blocked_reach, delegate {
                    LoadVipPanel();
                });
            } else {
                notificationPanelLauncher.Toast (Trans.UserProfile.max_blocked_reach_toast);
            }
        }

        /// <summary>
        /// Loads the vip panel.
        /// </summary>
        void LoadVipPanel(){
            // The shop panel is addressed by its resource path and opened through the injected
            // panel loader.
            DefaultPanelLoaderModel shopPanel = new DefaultPanelLoaderModel ("Shop/Vip Shop Panel");
            panelLoader.Go (shopPanel);
        }
    }

}
