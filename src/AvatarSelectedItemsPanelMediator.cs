/*
 * Initialises the selected-items panel and routes two events to it: a request to show the selected
 * items, and a category selection, which opens the panel on that category's items. On teardown the
 * handlers are removed inside a try block that discards any exception.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class AvatarSelectedItemsPanelMediator : EventMediator
    {
        [Inject]
        public AvatarSelectedItemsPanelView view { get; set; }

        public override void OnRegister()
        {
            view.init();

            dispatcher.AddListener(AvatarometerEvents.ON_SHOW_SELECTED_ITEMS, ShowPanel);
            dispatcher.AddListener(AvatarometerEvents.ON_CATEGORY_SELECT, SelectCategory);


        }

        public override void OnRemove()
        {
            try
            {
                dispatcher.RemoveListener(AvatarometerEvents.ON_SHOW_SELECTED_ITEMS, ShowPanel);
                dispatcher.RemoveListener(AvatarometerEvents.ON_CATEGORY_SELECT, SelectCategory);
            }
            catch
            {
            }
        }

        private void ShowPanel(IEvent evt)
        {
            view.Show();
        }

        private void SelectCategory(IEvent evt)
        {
            // Only the event's category string is passed on to the panel.
            AvatarSelectCategoryEvent avatarSelectCategoryEvent = (AvatarSelectCategoryEvent)(evt.data);
            view.SelectCategory(avatarSelectCategoryEvent.category);
        }
    }
}
