/*
 * Runs a five-star rating dialog. Show reveals it over a blur and calls the platform's rate
 * manager. Star clicks set currentRate and redraw the stars, and SendRate branches on the rating:
 * low ratings open a feedback form sent by SendBadOpinion, a rating of 3 closes with thanks, and
 * high ratings open a store prompt. ShareOnGooglePlay then opens the app's store page.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
	public class RateAppView : View {
		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IBlurManager blurManager { get; set; }

		[Inject]
		public IRateManager rateManager { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationLauncher { get; set; }

		[Inject]
		public ISFSConfig sfsConfig { get; set; }
		private const string EMPTY_STAR = "profile-free";
		private const string FULL_STAR = "profile-vip";

		public List<UISprite> stars;

		public UIWidget rateModal;

		public UIWidget howToImproveModal;

		public UIWidget rateOnGooglePlayModal;

		public UIInput textarea;

		public UILabel titleRateGooglePlay;

		public UILabel titleRateiTunes;
		
		/// <summary>
		/// -1 means no star chosen; the star handlers set values 1 to 5. Hide does not reset this,
		/// so a later Show redraws the last choice.
		/// </summary>
		private int currentRate = -1;
		
		public void Init() {
			
			// Needs at least five entries in stars; clicking star n sets currentRate to n.
			UIEventListener.Get(stars[0].gameObject).onClick = rate1Star;
			UIEventListener.Get(stars[1].gameObject).onClick = rate2Star;
			UIEventListener.Get(stars[2].gameObject).onClick = rate3Star;
			UIEventListener.Get(stars[3].gameObject).onClick = rate4Star;
			UIEventListener.Get(stars[4].gameObject).onClick = rate5Star;
			// Alpha starts at 0 so that the deferred tween in Show fades the dialog in.
			TweenAlpha.Begin(this.gameObject, 0, 0, 0);
			MySprite.Deactivate (this.howToImproveModal);
			MySprite.Deactivate (this.rateOnGooglePlayModal);
			MySprite.Deactivate (this);

		}

		public void Show() {
			MySprite.Activate (this);
			this.Render ();
			if (platformInfo.IsAndroid()) {
				this.RateOnAndroid();
			} else {
				this.RateOnIos();
			}
			this.blurManager.blurOn ();
			MyTimer.Defer (delegate () {
				TweenAlpha.Begin(this.gameObject, 0.25f, 1, 0);
			});
		}

		public void SendRate() {
			// Trace: 1 or 2 opens the improvement form and then fails both later checks; 3 thanks
			// and closes; 4 or 5 opens the store prompt.
			if (currentRate == -1) {
				this.PromptSelectAStar ();
				return;
			}
			if (currentRate < 3) {
				this.ShowHowToImprove ();
			}
			if (currentRate == 3) {
				this.ThanksAndClose();
				return;
			}
			if (currentRate > 3) {
				this.ShowRateOnStores ();
				return;
			}

		}

		public void RejectOpinion() {
			this.Hide();
		}

		public void SendBadOpinion() {
			// The text is read before Hide deactivates the dialog. An exception from the rate
			// manager is swallowed after the dialog has already closed.
			string badOpinion = this.textarea.value;
			this.Hide ();
			try{
				this.rateManager.SendBadAppOpinion (badOpinion);
			}catch{}
		}

		public void ShareOnGooglePlay() {
			string url;
			if (this.platformInfo.IsAndroid()) {
				// Builds the Android or iOS store URL from the server zone name. The thanks toast
				// and Hide run before the URL opens.
				url = AndroidGameUrl.GetAppUrl(this.sfsConfig.ZoneName());
			}else {
				url = IosGameUrl.GetAppUrl(this.sfsConfig.ZoneName());
			}
			this.ThanksAndClose ();
			Application.OpenURL(url);
		}

		public void ThanksAndClose() {
			this.notificationLauncher.Toast(Trans.HomeButtons.thanks_for_your_opinion);
			this.Hide ();
		}

		private void PromptSelectAStar() {
			this.notificationLauncher.Toast(Trans.HomeButtons.select_a_start_rate);
		}

		private void ShowHowToImprove() {
			MySprite.Activate(this.howToImproveModal);
			MySprite.Deactivate(this.rateModal);
		}

		private void ShowRateOnStores() {
			MySprite.Deactivate(this.rateModal);
			MySprite.Activate(this.rateOnGooglePlayModal);
			// Both stores share one prompt, so the other platform's title is hidden.
			if (platformInfo.IsAndroid()) {
				MySprite.Deactivate(this.titleRateiTunes);
			} else {
				MySprite.Deactivate(this.titleRateGooglePlay);
			}
		}

		private void RateOnAndroid() {			
			this.rateManager.RateOnAndroid ();
		}

		private void RateOnIos() {
			this.rateManager.RateOnIos ();
		}

		private void Hide() {
			this.blurManager.blurOff ();
			MySprite.Deactivate (this);
		}

		private void Render() {
			stars.ForEach(delegate (UISprite star) {
				star.spriteName = EMPTY_STAR;
			});
			// Fills the first currentRate stars. With 3, stars 0 to 2 are full and stars 3 and 4
			// are empty; with -1 every star stays empty.
			if (currentRate > 0) {
				stars[0].spriteName = FULL_STAR;
			}
			if (currentRate > 1) {
				stars[1].spriteName = FULL_STAR;
			}
			if (currentRate > 2) {
				stars[2].spriteName = FULL_STAR;
			}
			if (currentRate > 3) {
				stars[3].spriteName = FULL_STAR;
			}
			if (currentRate > 4) {
				stars[4].spriteName = FULL_STAR;
			}
		}
		
		// Events
		private void rate1Star(GameObject go) {
			currentRate = 1;
			this.Render ();
		}
		
		private void rate2Star(GameObject go) {
			currentRate = 2;
			this.Render ();
		}
		
		private void rate3Star(GameObject go) {
			currentRate = 3;
			this.Render ();
		}
		
		private void rate4Star(GameObject go) {
			currentRate = 4;
			this.Render ();
		}
		
		private void rate5Star(GameObject go) {
			currentRate = 5;
			this.Render ();
		}
	}
}
