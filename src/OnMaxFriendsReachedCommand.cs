/*
 * Reacts to the friend limit being reached. When the current scene is Home, a confirm dialog is
 * shown and confirming it loads the VIP shop panel. Elsewhere the player only sees a toast with no
 * follow-up action.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using UnityEngine;

    public class OnMaxFriendsReachedCommand : RawCommand {

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public IPanelLoader panelLoader { get; set; }

        public override void Run() {
            

            if (sceneController.IsCurrentScene ("Home")) {
                notificationPanelLauncher.Confirm (Trans.UserProfile.max_friends_reached, delegate {
                    LoadVipPanel();
                });
            } else {
                notificationPanelLauncher.Toast (Trans.UserProfile.max_friends_reached_toast);
            }
        }

        /// <summary>
        /// Loads the vip panel.
        /// </summary>
        void LoadVipPanel(){
            // The panel is identified by its path string and opened through the injected panel
            // loader.
            DefaultPanelLoaderModel shopPanel = new DefaultPanelLoaderModel ("Shop/Vip Shop Panel");
            panelLoader.Go (shopPanel);
        }
    }
}
