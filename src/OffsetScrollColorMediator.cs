/*
 * Drives one colour swatch's selected marker from three events. A product selection or a colour
 * auto-select makes the swatch compare itself with the avatar's current colour for that product. A
 * colour selection compares it with the colour just picked.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class OffsetScrollColorMediator : EventMediator
    {
        [Inject]
        public OffsetScrollColorView view { get; set; }

        public override void OnRegister()
        {
            dispatcher.AddListener(AvatarometerEvents.ON_PRODUCT_SELECT, OnSelectProduct);
            dispatcher.AddListener(AvatarometerEvents.ON_COLOR_SELECT, OnSelectColor);
            dispatcher.AddListener(AvatarometerEvents.ON_COLOR_AUTOSELECT, ShowAutoSelectedWidget);
        }

        public override void OnRemove()
        {
            try
            {
                // RemoveListener is called only when a dispatcher is present; any exception from
                // removal is discarded.
                if (dispatcher != null)
                {
                    dispatcher.RemoveListener(AvatarometerEvents.ON_PRODUCT_SELECT, OnSelectProduct);
                    dispatcher.RemoveListener(AvatarometerEvents.ON_COLOR_SELECT, OnSelectColor);
                    dispatcher.RemoveListener(AvatarometerEvents.ON_COLOR_AUTOSELECT, ShowAutoSelectedWidget);
                }
            }
            catch
            {
            }
        }

        private void ShowAutoSelectedWidget(IEvent evt)
        {
            IAvatarProduct avatarProduct = (IAvatarProduct)(evt.data);
            if (null != avatarProduct)
            {
                // Auto-select runs the same check as a product selection, but it goes through
                // MyTimer.setTimeout with 50 and false, and is skipped when the event carries no
                // product.
                MyTimer.setTimeout(delegate() {
                    view.SelectProduct(avatarProduct);
                },50, false);
            }
        }

        private void OnSelectProduct(IEvent evt)
        {
            IAvatarProduct avatarProduct = (IAvatarProduct)(evt.data);
            view.SelectProduct(avatarProduct);
        }

        private void OnSelectColor(IEvent evt)
        {
            IAvatarColor color = (IAvatarColor)(evt.data);
            view.OnSelectColor(color);
        }
    }
}
