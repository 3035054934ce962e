/*
 * Colour swatch. BindColor stores one colour and paints the background and every button state with
 * it. A click dispatches that colour as ON_COLOR_SELECT on the context dispatcher. The selected
 * marker is shown when the swatch's colour equals the avatar's current colour for a product, or
 * the colour just picked. A swatch with no bound colour always hides its marker.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class OffsetScrollColorView : EventView
    {
        private AvatarColorConfiguration colorConfiguration = new AvatarColorConfiguration();
        private IAvatarColor avatarColor;

        public GameObject selectedWidget;
        public UISprite background;
        public UIButton button;


        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        [Inject]
        public IAvatarConfigurator avatarConfigurator { get; set; }


        public void BindColor(IAvatarColor color)
        {
            this.avatarColor = color;
            Render();
        }

        public void SelectColor()
        {
            dispatcher.Dispatch(AvatarometerEvents.ON_COLOR_SELECT, avatarColor);
        }

        public void SelectProduct(IAvatarProduct avatarProduct)
        {
            if (null == avatarColor)
            {
                HideSelectedWidget();
                return;
            }

            IAvatarColor selectedColor;
            IAvatar avatar = avatarConfigurator.GetAvatar();
            // Skin and hair colours are read from the avatar itself; any other type reads the
            // colour of the avatar component for that product type. Skin is tested first, so a
            // type that passes both tests reads the skin colour.
            if (colorConfiguration.IsCategorySkinColored(avatarProduct.Type))
            {
                selectedColor = avatar.ColorSkin;
            }else if (colorConfiguration.IsCategoryHairColored(avatarProduct.Type))
            {
                selectedColor = avatar.ColorHair;
            }else
            {
                selectedColor = avatar.GetComponent(avatarProduct.Type).Color;
            }

            // The comparison uses the bound colour's Equals, so what counts as the same colour
            // depends on that implementation.
            if (avatarColor.Equals(selectedColor))
            {
                ShowSelectedWidget();
            }
            else
            {
                HideSelectedWidget();
            }
        }

        public void OnSelectColor(IAvatarColor color)
        {
            if (null == avatarColor)
            {
                HideSelectedWidget();
                return;
            }

            if (avatarColor.Equals(color))
            {
                ShowSelectedWidget();
            }
            else
            {
                HideSelectedWidget();
            }
        }

        private void ShowSelectedWidget()
        {
            MySprite.SetActive(selectedWidget, true);
        }

        private void HideSelectedWidget()
        {
            MySprite.SetActive(selectedWidget, false);
        }

        private void Render()
        {
            // All five colour slots get the same value, so the swatch looks the same when idle,
            // hovered, pressed or disabled.
            background.color = avatarColor.GetUnityColor();
            button.hover = avatarColor.GetUnityColor();
            button.disabledColor = avatarColor.GetUnityColor();
            button.defaultColor = avatarColor.GetUnityColor();
            button.pressed = avatarColor.GetUnityColor();
        }
    }
}
