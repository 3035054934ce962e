/*
 * Refreshes one product tile each time the avatar is updated: the highlight first, then the remove
 * marker. Listener removal is guarded by a null check and a try block that discards exceptions.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class OffsetScrollItemMediator : EventMediator
    {
        [Inject]
        public OffsetScrollItemView view { get; set; }
   
        public override void OnRegister()
        {
            dispatcher.AddListener(CoreEvents.AVATAR_UPDATED, UpdateSelectedWidget);
        }

        public override void OnRemove()
        {
            try {
                if (dispatcher != null)
                {
                    dispatcher.RemoveListener(CoreEvents.AVATAR_UPDATED, UpdateSelectedWidget);
                }
            }
            catch
            {
            }
        }

        private void UpdateSelectedWidget(IEvent evt)
        {
            view.RenderSelectedWidget();
            view.RenderCloseWidget();
        }
    }
}
