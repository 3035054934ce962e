/*
 * Prepares the limbo screen. It registers the screen as the panel loader's base and fills the
 * background. Until a match starts, it routes the loader's close callback to the home button.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class LimboView : View
    {
        [Inject] public IPanelLoader panelLoader { get; set; }
        [Inject] public AssetContainer assetContainer { get; set; }

        public HomeButtonView homeButton;
        public UI2DSprite background;

        public void Init()
        {
            this.panelLoader.SetBaseGameObject(this.gameObject);

            this.background.sprite2D = this.assetContainer.GameHomeBackground;
            // Width and height are both set to 1366, which forces a square background whatever the
            // sprite's own size.
            this.background.width = 1366;
            this.background.height = 1366;

            VoidCallback closeCallback = delegate
            {
                this.homeButton.OnPressHome();
            };
            this.panelLoader.SetCallback(closeCallback);
        }

        public void HideHomeButton()
        {
            MySprite.Deactivate(homeButton.gameObject);
        }

        public void CancelAndroidBackButtonCallback()
        {
            this.panelLoader.ClearBufferAndCallback();
        }
    }
}
