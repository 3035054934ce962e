/*
 * Shows a modal notification in one of several layouts chosen from a NotificationPanelModel, and
 * routes the accept and cancel buttons back to the model's callbacks. Show prepares a layout
 * closure and sends it as the data of a BLUR_ON event; Hide moves the panel away and sends
 * BLUR_OFF. The open model is kept between Show and the button handlers and cleared after a
 * callback runs.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
    public class NotificationPanelView : View {
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		public UILabel mainText;
        public UILabel titleText;
        public GameObject button1;
        public GameObject button2;
        public GameObject acceptGoodNews;
        public UIInput textarea;
        public UILabel button1Text;
        public UILabel button2Text;
        public UIWidget regularNotification;
        public UIWidget goodNotification;

        public UILabel goodTitleText;
        public UILabel goodMainText;

        private UICamera blurCamera;
        
        private VoidCallback callback1;
        private VoidCallback callback2;
        private StringCallback messageCallback;

        private bool blurActivated;

        /// <summary>
        /// Model currently on screen; OnAccept and OnCancel read their callbacks from it, and null
        /// means nothing is open.
        /// </summary>
        private NotificationPanelModel model;
        protected override void Awake()
        {
            UIEventListener.Get(button1).onClick = OnAccept;
            UIEventListener.Get(acceptGoodNews).onClick = OnAccept;

            UIEventListener.Get(button2).onClick = OnCancel;

            // Starting fully transparent lets ShowGoodNotification fade it in from zero.
            this.goodNotification.alpha = 0;
        }
        public void Show(NotificationPanelModel model)
        {
            // The layout work is not run here; it is handed on as the data of the BLUR_ON event.
            VoidCallback notif = () =>
            {
                this.model = model;
                // Every optional element is switched off first, so parts of an earlier layout do
                // not stay visible in the new one.
                this.HideAll();
                MySprite.Activate(gameObject);
                MySprite.setY(this.gameObject, 0);
                mainText.text = model.mainText;

                this.callback1 = model.acceptcallback;
                this.callback2 = model.cancelCallback;
                this.messageCallback = model.messagecallback;

                this.titleText.text = model.mainText;
                this.goodTitleText.text = model.titleText;
                this.goodMainText.text = model.mainText;

                // Exactly one layout is chosen; anything that is not confirm, prompt, good news
                // or message is shown as text only.
                if( model.IsConfirm() ) {
                    this.RenderConfirm();
                } else if (model.IsPrompt()) {
                    this.RenderPrompt();
                } else if (model.IsGoodNews()) {
                    this.RenderGoodNews();
                } else if (model.IsMessage()) {
                    this.RenderMessage();
                } else {
                    // Regular frame with only the main text; no buttons are shown, as HideAll
                    // turned them off.
                    this.ShowRegularNotification();
                    MySprite.SetActive(mainText.gameObject, true);
                }
            };

            this.dispatcher.Dispatch("BLUR_ON", notif);
        }

        private void ShowRegularNotification()
        {
            this.goodNotification.alpha = 0;
            // The good news widget is reset to transparent as well, so a later good news layout
            // fades in again from zero.
            MySprite.Activate(this.regularNotification);
            MySprite.Deactivate(this.goodNotification);
        }
        private void ShowGoodNotification()
        {
            MySprite.Deactivate(this.regularNotification);
            MySprite.Activate(this.goodNotification);

            this.goodNotification.alpha = 0;
            // Fades the good news widget from 0 to 1 over 0.35 seconds.
            TweenAlpha.Begin(this.goodNotification.gameObject, 0.35f, 1);
        }

        public void OnAccept(GameObject go)
        {
            // The panel hides first, even when no model is open.
            this.Hide();

			if(model == null){ return; }

            // Confirm, prompt and good news layouts share the accept callback; the message layout
            // instead gets the typed text.
            if( model.IsConfirm() || model.IsPrompt() || model.IsGoodNews() ) {
                if( model.acceptcallback != null ) {
                    model.acceptcallback();
                }
            }
            if( model.IsMessage() ) {
                if( model.messagecallback != null ) {
                    model.messagecallback( textarea.value );
                }
            }

            // Clearing the model means a second click finds no model and fires nothing.
            this.model = null;
        }

        public void OnCancel(GameObject go)
        {
            this.Hide();

			if(model == null){ return; }

            // The cancel callback runs for any layout whose model sets it.
            if( model.cancelCallback != null ) {
                model.cancelCallback();
            }

            this.model = null;
        }
        public void Hide()
        {
            // Moved far off screen and deactivated; BLUR_OFF is sent on every Hide, including
            // calls from the cancel path when nothing was open.
            MySprite.setY(this.gameObject, -10000);
            MySprite.SetActive(this.gameObject, false);
			this.dispatcher.Dispatch("BLUR_OFF", null);
        }
        private void RenderConfirm()
        {
            this.ShowRegularNotification();
            // Accept sits 170 units right of centre and cancel 170 units left.
            MySprite.setX(button1, 170);
            MySprite.setX(button2, -170);
            MySprite.SetActive(button1, true);
            MySprite.SetActive(button2, true);

            MySprite.SetActive(mainText.gameObject, true);
            this.button1Text.text = Trans.Buttons.YES;
            this.button2Text.text = Trans.Buttons.NO;

            // The default Yes and No texts are replaced only by texts that are neither null nor
            // empty.
            if( model.acceptButtonText != null && model.acceptButtonText != string.Empty ) {
                this.button1Text.text = model.acceptButtonText;
            }
            if (model.cancelButtonText != null && model.cancelButtonText != string.Empty) {
                this.button2Text.text = model.cancelButtonText;
            }
        }
        private void RenderPrompt()
        {
            this.ShowRegularNotification();
            // A single accept button is centred at x 0.
            MySprite.setX(button1, 0);
            MySprite.SetActive(button1, true);
            
            MySprite.SetActive(mainText.gameObject, true);
            this.button1Text.text = Trans.Buttons.ACCEPT;
        }
        private void RenderGoodNews()
        {
            this.ShowGoodNotification();
        }
        private void RenderMessage()
        {
            this.ShowRegularNotification();
            MySprite.SetActive(button1, true);
            MySprite.SetActive(button2, true);
            MySprite.SetActive(titleText.gameObject, true);
            MySprite.SetActive(textarea.gameObject, true);

            // Message layout shows a title, a text input with placeholder text, and Send and
            // Cancel buttons; the typed value goes to the message callback on accept.
            this.textarea.defaultText = Trans.UserProfile.reason_placeholder;
            this.button1Text.text = Trans.Buttons.SEND;
            this.button2Text.text = Trans.Buttons.CANCEL;
        }
        private void HideAll()
        {
            MySprite.SetActive(mainText.gameObject, false);
            MySprite.SetActive(titleText.gameObject, false);
            MySprite.SetActive(button1, false);
            MySprite.SetActive(button2 , false);
            MySprite.SetActive(textarea.gameObject, false);
            MySprite.Deactivate(this.regularNotification);
            MySprite.Deactivate(this.goodNotification);
        }
    }
}
