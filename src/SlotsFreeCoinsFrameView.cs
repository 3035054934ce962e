/*
 * Shows the player's free coins as a large frame that later shrinks into a small one.
 * InitializeFreeCoins shows the big layout, waits 3500 ms, then moves the container to the
 * position of finalPositionContainer while cross-fading to the small layout, and calls onFinish
 * once the 0.7 s move ends. Render copies the amount into both labels and fades the view out once
 * no free coins remain.
 */
using strange.extensions.mediation.impl;
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
	public class SlotsFreeCoinsFrameView : View
	{
		[Inject]
		public SlotsViewContainer ViewContainer { get; set; }
		[Inject]
		public IBlurManager BlurManager { get; set; }
		[Inject]
		public SlotsUserStatus SlotsUserStatus { get; set; }

		public StaticPanel panel;
		public UIWidget container;
		public UISprite background;
		public UILabel coinsLabel;
		public UIWidget finalPositionContainer;

		public UIWidget bigContainer;
		public UIWidget smallContainer;
		public UILabel smallCoinsLabel;

		private int timerId = -1;
		private UIWidget selfWidget;

		public void Init()
		{
			selfWidget = GetComponent<UIWidget>();
			ViewContainer.FreeCoinsFrameView = this;
			MySprite.Deactivate(this);
			if (finalPositionContainer == null) {
				Log.Error("[SlotsFreeCoinsFrameView] finalPositionContainer not found on SlotsFreeCoinsFrameView");
			}
		}

		public void InitializeFreeCoins(Coin freeCoin, Action onFinish = null)
		{
			var containerPosY = (int)MySprite.getY(this.finalPositionContainer);
			var containerPosX = (int)MySprite.getX(this.finalPositionContainer);
			MySprite.Activate(this);
			selfWidget.alpha = 1;
			MySprite.Activate(bigContainer);
			MySprite.Deactivate(smallContainer);
			Render();

			MyTimer.setTimeout(delegate() {
				panel.DisableStatic(4000);
				var durationInSeconds = 0.7f;
				LeanTween.moveLocalY(container.gameObject, containerPosY, durationInSeconds).setEaseOutCubic();
				LeanTween.moveLocalX(container.gameObject, containerPosX, durationInSeconds).setEaseOutCubic();
				// The small layout starts transparent so the cross-fade below begins from nothing.
				smallContainer.alpha = 0;
				MySprite.Activate(smallContainer);
				TweenAlpha.Begin(bigContainer.gameObject, 0.5f, 0, 0);
				TweenAlpha.Begin(smallContainer.gameObject, 0.5f, 1, 0);
				MyTimer.setTimeout(delegate() {
					// Delay matches the 0.7 s move, so onFinish fires when the container arrives.
					FinishAnination(onFinish);
				}, (int)(durationInSeconds * 1000));
			}, 3500);
		}

		public void Render()
		{
			coinsLabel.text = MyUtils.NumberToPoints(this.SlotsUserStatus.FreeCoins.Amount);
			smallCoinsLabel.text = coinsLabel.text;
			// Hiding waits 1500 ms and then fades for 0.5 s before deactivating, so the emptied
			// amount stays visible briefly.
			if (this.SlotsUserStatus.FreeCoins.IsEmpty()) {
				Hide();
			}
		}

		private void Hide()
		{
			MyTimer.setTimeout(delegate() {
				TweenAlpha.Begin(gameObject, 0.5f, 0, 0).SetOnFinished(delegate() {
					MySprite.Deactivate(this);
				});
			}, 1500);
		}

		private void FinishAnination(Action onFinish)
		{
			if (onFinish != null) {
				onFinish();
			}
		}
    }
}
