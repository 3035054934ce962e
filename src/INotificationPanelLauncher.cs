/*
 * Shows user-facing dialogs: toasts, prompts, good-news panels, confirmations and a message panel
 * whose accept callback receives a string. Most overloads take callbacks for accept or cancel.
 * ForceCloseToast and ForceCancelConfirm let code dismiss an open toast or confirmation without
 * user input.
 */
namespace CoreNS
{
	public interface INotificationPanelLauncher
	{
		void Toast(string message);
		void Prompt(string message);
		void Prompt(string message, VoidCallback acceptcallback);
		void GoodNews(string title, string message);
		void GoodNews(string title, string message, VoidCallback acceptcallback);
		void Confirm(string message, VoidCallback acceptcallback);
		void Confirm(string message, string acceptButtonText, string cancelButtonText, VoidCallback acceptcallback);
		void Confirm(string message, VoidCallback acceptcallback, VoidCallback cancelCallback);
		/// <summary>
		/// Because cancelCallback defaults to null, callers may leave out the cancel handler.
		/// </summary>
		void Message(string message, StringCallback acceptcallback, VoidCallback cancelCallback = null);
		void BrowserTitle(string message);
		void ForceCloseToast();
		void ForceCancelConfirm();
	}
}
