/*
 * Connects NotificationPanelView to the context dispatcher, opening the panel on one event and
 * running its cancel path on another.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class NotificationPanelMediator : EventMediator {
        [Inject]
        public NotificationPanelView view { get; set; }
        // Mediation register here

        public override void OnRegister()
        {
            dispatcher.AddListener("NOTIFICATION_PANEL", Show);
			dispatcher.AddListener("NOTIFICATION_PANEL_CANCEL", CancelNotification);

            // The panel starts hidden as soon as the mediator registers.
            view.Hide();
        }
        public override void OnRemove()
        {
            dispatcher.RemoveListener("NOTIFICATION_PANEL", Show);
			dispatcher.RemoveListener("NOTIFICATION_PANEL_CANCEL", CancelNotification);
        }
        private void Show(IEvent evt)
        {
            // The event data must be a NotificationPanelModel, or the cast throws.
            NotificationPanelModel model = (NotificationPanelModel)evt.data;
            view.Show(model);
        }
		private void CancelNotification(IEvent evt) 
		{
			// Passing null runs the same path as pressing the cancel button: hide, then the
			// model's cancel callback if a model is open.
			view.OnCancel(null);
		}
    }
}
