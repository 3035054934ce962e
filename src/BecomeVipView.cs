/*
 * Panel that advertises VIP. Init hides it. Show stores a render mode, then a deferred call
 * activates the object and runs Render. Render dispatches BLUR_ON and toggles the widgets. In
 * VIP_ADVANTAGES mode it shows the advantages widget with the iOS or PC label; in any other mode
 * it shows the remove-ads widget. Close and BuyVip both step the panel loader back and dispatch
 * BLUR_OFF, and BuyVip also opens the VIP shop panel 500 ms later.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class BecomeVipView : View
    {
        public const string RESOURCES_NAME = "Home/Become Vip Panel";

        public const string VIP_ADVANTAGES = "VIP_ADVANTAGES";

        public UIWidget vipAdvantagesWidget;
        public UILabel vipAdvantagesPcLabel;
        public UILabel vipAdvantagesiOSLabel;

        public UIWidget removeAdsWidget;

        [Inject]
        public IPanelLoader panelLoader { get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        [Inject]
        public IPlatformInfo platformInfo { get; set; }

        /// <summary>
        /// Default mode. Any value other than VIP_ADVANTAGES makes Render show the remove-ads
        /// layout instead.
        /// </summary>
        private string renderMode = VIP_ADVANTAGES;

        public void Init()
        {
            MySprite.Deactivate(this);
        }

        public void Show(string renderMode) {
            this.renderMode = renderMode;
            // Activation and Render run in a deferred callback rather than inside Show, so
            // renderMode is already set when Render reads it.
            MyTimer.Defer(delegate {
                MySprite.Activate(this.gameObject);
                Render();
            });
        }

        private void Render() {
            dispatcher.Dispatch("BLUR_ON");

            if(this.renderMode == VIP_ADVANTAGES) {
                MySprite.Activate(vipAdvantagesWidget);
                MySprite.Deactivate(removeAdsWidget);

                // Exactly one of the two advantage labels stays active: the iOS label on iOS, the
                // PC label everywhere else.
                if(platformInfo.IsIos()) {
                    MySprite.Activate(vipAdvantagesiOSLabel);
                    MySprite.Deactivate(vipAdvantagesPcLabel);
                }
                else {
                    MySprite.Deactivate(vipAdvantagesiOSLabel);
                    MySprite.Activate(vipAdvantagesPcLabel);
                }
            } else {
                MySprite.Deactivate(vipAdvantagesWidget);
                MySprite.Activate(removeAdsWidget);
            }
        }

        public void Close()
        {
            panelLoader.Back();
            Hide();
        }

        public void BuyVip() {
            panelLoader.Back();
            Hide();

            // The shop panel opens 500 ms after Back and BLUR_OFF have already run.
            MyTimer.setTimeout(delegate {
                DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Vip Shop Panel");
                GameObject panel = panelLoader.Go(model, false);
            }, 500);
        }

        /// <summary>
        /// Only removes the blur; the panel's own game object is not deactivated here.
        /// </summary>
        private void Hide() {
            dispatcher.Dispatch("BLUR_OFF");
        }
    }
}
