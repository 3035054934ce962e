/*
 * Connects ToastNotificationView to the context dispatcher: one event shows a toast from a
 * NotificationPanelModel, another closes it at once.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class ToastNotificationMediator : EventMediator {
        [Inject]
        public ToastNotificationView view { get; set; }
        // Mediation register here

        public override void OnRegister()
        {
			dispatcher.AddListener("TOAST_NOTIFICATION_PANEL", Show);
			dispatcher.AddListener("TOAST_NOTIFICATION_PANEL_CLOSE", Hide);
        }
        public override void OnRemove()
        {
            dispatcher.RemoveListener("TOAST_NOTIFICATION_PANEL", Show);
			dispatcher.RemoveListener("TOAST_NOTIFICATION_PANEL_CLOSE", Hide);
        }
        private void Show(IEvent evt)
        {
            // The event data must be a NotificationPanelModel, or the cast throws.
            NotificationPanelModel model = (NotificationPanelModel) evt.data;
            view.Show(model);
        }
		private void Hide(IEvent evt)
		{
			// Closes without the slide-out animation.
			view.ForceClose();
		}
    }
}
