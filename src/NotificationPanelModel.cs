/*
 * Holds the data for one notification panel: a type tag from five private string constants, its
 * texts and up to three callbacks. The static Create factories choose the type and constructor,
 * and the Is methods let a view branch on the type. Which callbacks are null depends on the
 * constructor used, so a view should check before invoking a callback it does not expect for that
 * type.
 */
using UnityEngine;

namespace CoreNS {
	public class NotificationPanelModel {
		private const string CONFIRM_TYPE = "CONFIRM_TYPE";
		private const string PROMPT_TYPE  = "PROMPT_TYPE";
		private const string MESSAGE_TYPE = "MESSAGE_TYPE";
		private const string TOAST_TYPE = "TOAST_TYPE";
		private const string GOOD_NEWS_TYPE = "GOOD_NEWS_TYPE";

		/// <summary>
		/// Compared with == against the constants, and string == compares content, so any equal
		/// string matches.
		/// </summary>
		public string type;
		/// <summary>
		/// Set only by the title constructor, so it stays empty for every other panel.
		/// </summary>
		public string titleText = string.Empty;
		public string mainText;
		/// <summary>
		/// Set only by the constructor that takes button texts, so it stays empty for every other
		/// panel.
		/// </summary>
		public string acceptButtonText = string.Empty;
		public string cancelButtonText = string.Empty;
		public VoidCallback acceptcallback;
		public StringCallback messagecallback;
		public VoidCallback cancelCallback;


		/// <summary>
		/// Leaves messagecallback and both button texts unset.
		/// </summary>
		public NotificationPanelModel (string _mainText, VoidCallback _acceptcallback, VoidCallback _cancelCallback, string _type)
		{
			this.mainText = _mainText;
			this.acceptcallback = _acceptcallback;
			this.cancelCallback = _cancelCallback;
			this.type = _type;
		}

		/// <summary>
		/// Used for confirms with custom button labels. Leaves messagecallback null.
		/// </summary>
		public NotificationPanelModel (string _mainText, string acceptButtonText, string cancelButtonText, VoidCallback _acceptcallback, VoidCallback _cancelCallback, string _type)
		{
			this.mainText = _mainText;
			this.acceptcallback = _acceptcallback;
			this.cancelCallback = _cancelCallback;
			this.type = _type;
			this.acceptButtonText = acceptButtonText;
			this.cancelButtonText = cancelButtonText;
		}


		/// <summary>
		/// Used for message panels. acceptcallback stays null here.
		/// </summary>
		public NotificationPanelModel (string type, string mainText, StringCallback messagecallback, VoidCallback cancelCallback)
		{
			this.type = type;
			this.mainText = mainText;
			this.messagecallback = messagecallback;
			this.cancelCallback = cancelCallback;
		}

		public NotificationPanelModel (string type, string titleText, string mainText, VoidCallback callback)
		{
			this.type = type;
			this.mainText = mainText;
			this.titleText = titleText;
			this.acceptcallback = callback;
			// Gets a no-op delegate, so the view can call cancel without a null check.
			// messagecallback stays null.
			this.cancelCallback = new VoidCallback ( this.nullVoidDelegate );
		}

		/// <summary>
		/// All three callbacks become no-ops, so a toast can invoke any of them without a null
		/// check.
		/// </summary>
		public NotificationPanelModel (string type, string mainText)
		{
			this.type = type;
			this.mainText = mainText;
			this.messagecallback = new StringCallback (this.nullStringDelegate);
			this.cancelCallback = new VoidCallback(this.nullVoidDelegate);
			this.acceptcallback = new VoidCallback(this.nullVoidDelegate);
		}

		public static NotificationPanelModel CreateToast(string _mainText){
			string type = NotificationPanelModel.TOAST_TYPE;
			return new NotificationPanelModel (type, _mainText);
		}

		public static  NotificationPanelModel CreateConfirm (string _mainText, VoidCallback _acceptcallback, VoidCallback _cancelCallback)
		{
			string type = NotificationPanelModel.CONFIRM_TYPE;
			return new NotificationPanelModel (_mainText, _acceptcallback, _cancelCallback, type);
		}

		public static NotificationPanelModel CreateConfirm (string _mainText, VoidCallback _acceptcallback)
		{
			// Passes null for cancel, so cancelCallback is null on this confirm.
			return NotificationPanelModel.CreateConfirm (_mainText, _acceptcallback, null);
		}

		public static NotificationPanelModel CreateConfirm (string _mainText, string acceptButtonText, string cancelButtonText, VoidCallback _acceptcallback)
		{
			string type = NotificationPanelModel.CONFIRM_TYPE;
			// Cancel is null here as well. Only the two button texts differ from the
			// three-argument confirm.
			return new NotificationPanelModel (_mainText, acceptButtonText, cancelButtonText, _acceptcallback, null, type);
		}

		public static NotificationPanelModel CreatePrompt (string _mainText, VoidCallback _acceptcallback)
		{
			// A prompt always gets a no-op cancel instead of null.
			VoidCallback _cancelCallback = delegate {
				return;
			};
			string type = NotificationPanelModel.PROMPT_TYPE;
			return new NotificationPanelModel (_mainText, _acceptcallback, _cancelCallback, type);
		}

		public static NotificationPanelModel CreateMessage (string title, StringCallback messagecallback, VoidCallback _cancelCallback)
		{
			string type = NotificationPanelModel.MESSAGE_TYPE;
			// The title argument is passed as mainText, so titleText stays empty for messages.
			return new NotificationPanelModel (NotificationPanelModel.MESSAGE_TYPE, title, messagecallback, _cancelCallback);
		}

		public static NotificationPanelModel CreateGoodNews (string title, string mainText, VoidCallback callback)
		{
			// The constructor used supplies a no-op cancel, and messagecallback stays null.
			return new NotificationPanelModel (NotificationPanelModel.GOOD_NEWS_TYPE, title, mainText, callback);
		}

		public bool IsConfirm ()
		{
			return this.type == NotificationPanelModel.CONFIRM_TYPE;
		}

		public bool IsPrompt ()
		{
			return this.type == NotificationPanelModel.PROMPT_TYPE;
		}

		public bool IsGoodNews ()
		{
			return this.type == NotificationPanelModel.GOOD_NEWS_TYPE;
		}

		public bool IsMessage ()
		{
			return this.type == NotificationPanelModel.MESSAGE_TYPE;
		}

		public bool IsToast ()
		{
			return this.type == NotificationPanelModel.TOAST_TYPE;
		}

		/// <summary>
		/// Target of the no-op delegates created in the constructors.
		/// </summary>
		private void nullVoidDelegate ()
		{
			
		}

		private void nullStringDelegate(string data)
		{

		}

	}

}
