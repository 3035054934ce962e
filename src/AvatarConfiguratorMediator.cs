/*
 * Connects the configurator view to the context-wide event bus. On registration it initialises the
 * view, then forwards category, product and colour selection events to it, casting each event's
 * data to the type the view expects. Removal detaches the same three handlers, so the view gets no
 * further calls from this mediator.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class AvatarConfiguratorMediator : EventMediator
    {

        [Inject]
        public AvatarConfiguratorView view { get; set; }

        public override void OnRegister()
        {
            // Init runs before any listener is added, so no selection event can reach the view
            // through this mediator before it is set up.
            view.Init();

            dispatcher.AddListener(AvatarometerEvents.ON_CATEGORY_SELECT, OnSelectCategory);
            dispatcher.AddListener(AvatarometerEvents.ON_PRODUCT_SELECT, OnSelectProduct);
            dispatcher.AddListener(AvatarometerEvents.ON_COLOR_SELECT, OnSelectColor);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener(AvatarometerEvents.ON_CATEGORY_SELECT, OnSelectCategory);
            dispatcher.RemoveListener(AvatarometerEvents.ON_PRODUCT_SELECT, OnSelectProduct);
            dispatcher.RemoveListener(AvatarometerEvents.ON_COLOR_SELECT, OnSelectColor);
        }

        private void OnSelectCategory(IEvent evt)
        {
            AvatarSelectCategoryEvent avatarSelectCategoryEvent = (AvatarSelectCategoryEvent)(evt.data);
            view.SelectCategory(avatarSelectCategoryEvent);
        }

        private void OnSelectProduct(IEvent evt)
        {
            // The cast throws if the event data is not an IAvatarProduct; the other two handlers
            // cast their data the same way.
            view.SelectProduct((IAvatarProduct)evt.data, false);
        }

        private void OnSelectColor(IEvent evt)
        {
            view.SelectColor((IAvatarColor)evt.data);
        }
    }
}
