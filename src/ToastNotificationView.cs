/*
 * Toast that slides down into view with a message, sizes its background to the text, and slides
 * back after five seconds. Each Show cancels the running tween and the pending hide timer, so a
 * new toast restarts the full show time. ForceClose and FastHide jump straight to the hidden
 * position.
 */
using UnityEngine;


using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
    public class ToastNotificationView : View {
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

        private const int PADDING_X = 80;
        private const int PADDING_Y = 50;
        /// <summary>
        /// Local Y when the toast is visible; HIDE_POSITION is its parked Y.
        /// </summary>
        private const float SHOW_POSITION = 395;
        private const float HIDE_POSITION = 550;
        private const int TIME_TO_HIDE = 5000;
        private const float ANIMATION_TIME = 0.4f;
        private LTDescr animation;
        private int timeoutId = -1;

        public UILabel message;
        public UIWidget background;

        public void Awake()
        {
            // Starts parked at the hidden position.
            this.FastHide();
        }


        public void Show(NotificationPanelModel model)
        {
            MySprite.Activate(this.gameObject);
            // Free resizing lets the label report the text's natural width.
            this.message.overflowMethod = UILabel.Overflow.ResizeFreely;
            this.message.text = model.mainText;


            // The label size is read in a deferred call rather than right after the text is set.
            MyTimer.Defer(delegate ()
            {
                if (this.message.width > 800)
                {
                    // Text wider than 800 is wrapped at 800, and the inner deferred call reads the
                    // new height.
                    this.message.overflowMethod = UILabel.Overflow.ResizeHeight;
                    this.message.width = 800;
                    MyTimer.Defer(delegate ()
                    {
                        this.background.width = this.message.width + PADDING_X;
                        this.background.height = this.message.height + PADDING_Y;
                    });
                }
                else
                {
                    // A 500 by 30 label gives a 580 by 80 background.
                    this.background.width = this.message.width + PADDING_X;
                    this.background.height = this.message.height + PADDING_Y;
                }

                // Height is raised to at least 74.
                this.background.height = Mathf.Max(this.background.height, 74);
            });

            if (null != this.animation)
            {
                // Stops a running show or hide tween so two moves do not fight.
                LeanTween.cancel(this.animation.id);
            }

            // Clears the earlier hide timer so the new toast gets the full 5000 ms.
            MyTimer.clearTimeout(this.timeoutId);

            // Move to show
            this.animation = LeanTween.moveLocalY(this.gameObject, SHOW_POSITION, ANIMATION_TIME).setEase(LeanTweenType.easeInCubic);

            // Move to hide
            this.timeoutId = MyTimer.setTimeout(this.Hide, TIME_TO_HIDE, true);
        }

        public void FastHide()
        {
            MySprite.setY(this.gameObject, HIDE_POSITION);
        }

        public void Hide()
        {
            // Slides to the hidden Y over 0.4 seconds and deactivates when done.
            this.animation = LeanTween.moveLocalY(this.gameObject, HIDE_POSITION, ANIMATION_TIME).setEase(LeanTweenType.easeInCubic).setOnComplete(this.onHideComplete);
        }
		public void ForceClose(){
			// Jumps to the hidden Y and deactivates without animation.
			MySprite.setY(this.gameObject, HIDE_POSITION);
			MySprite.Deactivate(this.gameObject);
		}

        public void onHideComplete()
        {
            MySprite.Deactivate(this.gameObject);
        }

    }
}
