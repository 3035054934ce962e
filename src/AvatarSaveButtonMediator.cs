/*
 * Keeps the save button in step with the avatar by refreshing the view after each product
 * selection and after the avatar is saved.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class AvatarSaveButtonMediator : EventMediator
    {
        [Inject]
        public AvatarSaveButtonView view { get; set; }

        public override void OnRegister()
        {
            dispatcher.AddListener(AvatarometerEvents.ON_PRODUCT_SELECT, onProductSelect);
            dispatcher.AddListener(CoreEvents.AVATAR_SAVED, Refresh);
        }

        public override void OnRemove()
        {
            try
            {
                dispatcher.RemoveListener(AvatarometerEvents.ON_PRODUCT_SELECT, onProductSelect);
                dispatcher.RemoveListener(CoreEvents.AVATAR_SAVED, Refresh);
            }
            catch
            {
            }
        }

        private void onProductSelect(IEvent evt)
        {
            // On product selection the refresh goes through MyTimer.Defer instead of running
            // inline, unlike the AVATAR_SAVED path.
            MyTimer.Defer(delegate() { view.Refresh(); });
        }

        private void Refresh(IEvent evt)
        {
            view.Refresh();
        }
    }
}
