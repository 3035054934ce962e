/*
 * Switches the save button between two states. When the validator accepts the configured avatar
 * for the session player, it shows the save label and save icon; otherwise it shows the view-cart
 * label and cart icon.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class AvatarSaveButtonView : EventView
    {
        [Inject]
        public IAvatarValidator avatarValidator { get; set; }

        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IAvatarConfigurator avatarConfigurator { get; set; }

        public UILabel label;
        public GameObject saveIcon;
        public GameObject cartIcon;

        public void Refresh()
        {
            // Any avatar that fails validation gets the cart state; there is no third state.
            if (avatarValidator.validate(session.Player, avatarConfigurator.GetAvatar()))
            {
                RenderSaveStatus();
            }
            else
            {
                RenderCartStatus();
            }
        }

        private void RenderSaveStatus()
        {
            label.text = Trans.Avatarometer.SAVE_AVATAR;
            MySprite.SetActive(saveIcon, true);
            MySprite.SetActive(cartIcon, false);
        }

        private void RenderCartStatus()
        {
            label.text = Trans.Avatarometer.VIEW_CART;
            MySprite.SetActive(saveIcon, false);
            MySprite.SetActive(cartIcon, true);
        }
    }
}
