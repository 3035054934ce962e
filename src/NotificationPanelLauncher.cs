/*
 * Turns notification requests into dispatcher events. Each method builds a NotificationPanelModel
 * through the matching factory method. Toasts are dispatched as "TOAST_NOTIFICATION_PANEL";
 * prompts, good news, confirmations and messages go as "NOTIFICATION_PANEL". Overloads without a
 * callback pass an empty lambda, so the model is always given an accept action. The dispatcher
 * must be injected before any method is called.
 */
namespace CoreNS
{
    using strange.extensions.dispatcher.eventdispatcher.api;
    using strange.extensions.context.api;
    using strange.extensions.command.api;

    public class NotificationPanelLauncher : INotificationPanelLauncher
    {
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public void Toast(string message)
        {
            NotificationPanelModel notification = NotificationPanelModel.CreateToast(message);
            this.DispatchToastEvent(notification);
        }

        public void Prompt(string message)
        {
            // Passes an empty lambda rather than null, so the accept action can be called without
            // a null check.
            Prompt(message, () => {});
        }

        public void Prompt(string message, VoidCallback acceptcallback)
        {
            NotificationPanelModel notification = NotificationPanelModel.CreatePrompt(message, acceptcallback);
            this.DispatchNotificationEvent(notification);
        }

        public void GoodNews(string title, string message)
        {
            GoodNews(title, message, () => {});
        }

        public void GoodNews(string title, string message, VoidCallback acceptcallback)
        {
            NotificationPanelModel notification = NotificationPanelModel.CreateGoodNews(title, message, acceptcallback);
            this.DispatchNotificationEvent(notification);
        }

        public void Confirm(string message, VoidCallback acceptcallback)
        {
            NotificationPanelModel notification = NotificationPanelModel.CreateConfirm(message, acceptcallback);
            this.DispatchNotificationEvent(notification);
        }

        public void Confirm(string message, string acceptButtonText, string cancelButtonText, VoidCallback acceptcallback)
        {
            NotificationPanelModel notification = NotificationPanelModel.CreateConfirm(message, acceptButtonText, cancelButtonText, acceptcallback);
            this.DispatchNotificationEvent(notification);
        }

        /// <summary>
        /// Unlike the two-argument overload, this one also supplies an action for cancelling.
        /// </summary>
        public void Confirm(string message, VoidCallback acceptcallback, VoidCallback cancelCallback)
        {
            NotificationPanelModel notification = NotificationPanelModel.CreateConfirm(message, acceptcallback, cancelCallback);
            this.DispatchNotificationEvent(notification);
        }

        /// <summary>
        /// The only variant whose accept callback receives a string.
        /// </summary>
        public void Message(string message, StringCallback acceptcallback, VoidCallback cancelCallback)
        {
            NotificationPanelModel notification = NotificationPanelModel.CreateMessage(message, acceptcallback, cancelCallback);
            this.DispatchNotificationEvent(notification);
        }

        public void BrowserTitle(string message)
        {
        }

        /// <summary>
        /// Sends the event name alone, with no model attached.
        /// </summary>
        public void ForceCloseToast()
        {
            dispatcher.Dispatch("TOAST_NOTIFICATION_PANEL_CLOSE");
        }

        public void ForceCancelConfirm()
        {
            // Like ForceCloseToast, this dispatches only an event name, here the one for
            // cancelling the regular panel.
            dispatcher.Dispatch("NOTIFICATION_PANEL_CANCEL");
        }

        private void DispatchNotificationEvent(NotificationPanelModel notification)
        {
            dispatcher.Dispatch("NOTIFICATION_PANEL", notification);
        }

        private void DispatchToastEvent(NotificationPanelModel notification)
        {
            dispatcher.Dispatch("TOAST_NOTIFICATION_PANEL", notification);
        }
    }
}
