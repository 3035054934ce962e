/*
 * Decides when to show interstitial and rewarded video ads through Unity Ads and reports each
 * outcome as a promise. InitializePlayerAds restarts the no-ad stopwatch and asks the server for
 * UserAdsInfo, which arrives through DefineUserAdsInfo; until it does, both Show methods reject.
 * Each Show call creates a Deferred held in lastResult, which the result handlers or AdNotReady
 * later settle and clear, so only the newest request is tracked. A loader panel covers the delay
 * before the ad starts and is hidden when Unity reports the result.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using System;
using uPromise;
using strange.extensions.signal.impl;
using CoreNS;

namespace CoreNS {
	public class AdsManager : IAdsManager
	{
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher{ get; set; }
		[Inject]
		public ISession session { get; set; }
		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }
		[Inject]
		public IAnalyticsManager analyticsManager { get; set; }
		/// <summary>
		/// Promise of the newest Show or ShowRewarded call; a new call replaces it, and the
		/// handlers set it to null once they settle it.
		/// </summary>
		private Deferred <AdsResult> lastResult;
		private UserAdsInfo userAdsInfo;
		/// <summary>
		/// Counts interstitial ads since InitializePlayerAds; rewarded ads do not add to it.
		/// </summary>
		private int adsShown;
		/// <summary>
		/// Measures time since the last ad result or player init; mustShowMandatoryAd compares it
		/// with a wait derived from the ads weight.
		/// </summary>
		System.Diagnostics.Stopwatch watch;

		public AdsManager ()
		{
		}

		public int CountAdsShown() {
			return adsShown;
		}

		public void InitializePlayerAds(ISessionPlayer user) {
			resetTimer ();
			adsShown = 0;
			sfsMediator.RequestUserAdsInfo();
		}

		public void DefineUserAdsInfo(UserAdsInfo userAdsInfo) {
			ISessionPlayer user = session.Player;
			// Info for a user other than the current player is dropped, so a reply for another
			// user cannot take effect.
			if (userAdsInfo.userId != user.UserId) {
				return;
			}
			this.userAdsInfo = userAdsInfo;
		}

		public Promise<AdsResult> Show() {
			Deferred<AdsResult> result = new Deferred<AdsResult> ();

			// The order matters: mustShowMandatoryAd reads userAdsInfo fields, so it runs only
			// after validateUserAdsInfo confirms the info exists for this player.
			if (Advertisement.IsReady ("video") && validateUserAdsInfo () && mustShowMandatoryAd ()) {
				loaderPanelLauncher.Show ();
				ShowOptions options = new ShowOptions();
				options.resultCallback = HandleShowResult;
				// The ad starts one second after the loader panel appears, and its analytics event
				// is sent right after the Show call.
				MyTimer.setTimeout (delegate() {
					Advertisement.Show ("video", options);
					analyticsManager.SendEvent ("show_ad", createAnalyticsData ());
				}, 1000);
			} else {
				MyTimer.Defer (AdNotReady);
			}
			// AdNotReady rejects whatever lastResult holds when it runs, so this assignment is
			// what lets the deferred rejection reach this promise.
			lastResult = result;
			return lastResult.Promise;
		}

		public Promise<AdsResult> ShowRewarded() {
			Deferred<AdsResult> result = new Deferred<AdsResult> ();

			Log.Trace ("Rewarded 1");
			Log.Trace ("Rewarded 2: " + validateUserAdsInfo () + " - " + Advertisement.IsReady ("rewardedVideo"));

			// Unlike Show, this path skips the mandatory-ad check: any ready rewarded video is
			// shown once the info is valid.
			if (Advertisement.IsReady ("rewardedVideo") && validateUserAdsInfo ()) {
				loaderPanelLauncher.Show ();
				ShowOptions options = new ShowOptions();
				options.resultCallback = HandleShowRewardedResult;
				MyTimer.setTimeout (delegate() {
					Advertisement.Show ("rewardedVideo", options);
					analyticsManager.SendEvent ("show_reward_ad", createAnalyticsData ());
				}, 750);
			} else {
				MyTimer.Defer (AdNotReady);
			}
			lastResult = result;
			return lastResult.Promise;
		}

		private void resetTimer() {
			if (watch == null) {
				watch = new System.Diagnostics.Stopwatch ();
			}
			watch.Reset ();
			watch.Start ();
		}

		/// <summary>
		/// Usernames p20 to p80 force the ad with that percent chance per call, and p100 always
		/// does. Subscribers never see it. Otherwise an ads weight built from level, weekly
		/// matches, login bonus and payments decides.
		/// </summary>
		private bool mustShowMandatoryAd() {
			ISessionPlayer user = session.Player;

			String username = user.Username.ToLower ();
			System.Random random;
			random = new System.Random((int)System.DateTime.Now.Ticks);
			if (username == "p20" && random.Next(100)<20)
				return true;
			if (username == "p40" && random.Next(100)<40)
				return true;
			if (username == "p60" && random.Next(100)<60)
				return true;
			if (username == "p80" && random.Next(100)<80)
				return true;
			if (username == "p100")
				return true;

			if (user.IsAnySubscriptionEnabled()) {
				return false;
			}
			// Example: level 20, 8 matches, bonus 4 and no payments give 20 * max(2.5, 2 * 2) / 1
			// = 80. Each payment in the last three or twelve months grows the denominator and
			// lowers the weight.
			float consecutiveLoginBonus = Mathf.Clamp (userAdsInfo.consecutiveLoginBonus, 1, 5);
			float matchesInAWeek = Mathf.Clamp (userAdsInfo.matchesInAWeek, 1, 20);
			float realPaymentsInThreeMonths = userAdsInfo.realPaymentsInThreeMonths;
			float realPaymentsInTwelveMonths = userAdsInfo.realPaymentsInTwelveMonths;
			float maxLevelGame = Mathf.Clamp (user.Score.Level, 0, 25);

			double denominator = (realPaymentsInThreeMonths + realPaymentsInTwelveMonths + 1);
			double numerator = maxLevelGame * Math.Max (2.5, Math.Pow (matchesInAWeek, 1 / 3.0) * Math.Sqrt (consecutiveLoginBonus));
			double adsWeight = numerator / denominator;
			// The weight is truncated to an integer and capped at 100; a weight of 10 or less
			// never shows an ad.
			adsWeight = Mathf.Clamp ((int)adsWeight, 0, 100);
			if (adsWeight <= 10) {
				return false;
			}

			// The first ad after init shows at once when the weight exceeds 50.
			if (adsShown == 0 && adsWeight > 50) {
				return true;
			}

			double showAdProbability = adsWeight / 100;
			double maxTimeNoShowAd = 600.0; // no show ad at most for this seconds
			// The required wait grows as the weight drops: weight 100 gives 600 s, weight 80 gives
			// 600 / 0.8^0.7 ≈ 701 s (701000 ms), and weight 11 gives about 2813 s.
			long maxTimeNoShowAdAllowed = Mathf.RoundToInt((float)(maxTimeNoShowAd / Math.Pow(showAdProbability, 0.7))) * 1000;
			// Without a stopwatch the elapsed time is set just past the limit, so the ad shows.
			long elapsedTimeNoAd = maxTimeNoShowAdAllowed + 1;
			if (watch != null) {
				elapsedTimeNoAd = watch.ElapsedMilliseconds;
			}
			bool showAd = maxTimeNoShowAdAllowed < elapsedTimeNoAd;

			return showAd;
		}

		private bool validateUserAdsInfo() {
			ISessionPlayer user = session.Player;
			if (userAdsInfo == null || userAdsInfo.userId != user.UserId) {
				return false;
			}
			return true;
		}

		private void AdNotReady() {
			if (lastResult == null) {
				return;
			}
			lastResult.Reject();
		}

		private void HandleShowResult (ShowResult result)
		{
			// Any interstitial outcome, even Failed, restarts the wait, counts as shown and
			// resolves the promise rather than rejecting it.
			resetTimer ();
			adsShown++;
			loaderPanelLauncher.Hide ();
			lastResult.Resolve ();
			lastResult = null;
			switch (result) {
			case ShowResult.Finished:
				analyticsManager.SendEvent ("complete_ad", createAnalyticsData ());
				Debug.Log ("The ad was successfully shown.");
				break;
			case ShowResult.Skipped:
				analyticsManager.SendEvent ("skip_ad", createAnalyticsData ());
				Debug.Log ("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				analyticsManager.SendEvent ("fail_ad", createAnalyticsData ());
				Debug.LogError ("The ad failed to be shown.");
				break;
			}
		}

		private void HandleShowRewardedResult (ShowResult result)
		{
			resetTimer ();
			loaderPanelLauncher.Hide ();
			// A skipped rewarded ad earns no reward, so its promise is rejected.
			switch (result) {
			case ShowResult.Skipped:
				analyticsManager.SendEvent ("skip_reward_ad", createAnalyticsData ());
				lastResult.Reject ();
				lastResult = null;
				break;
			case ShowResult.Finished:
				Log.Trace ("HandleShowRewardedResult");
				analyticsManager.SendEvent ("complete_reward_ad", createAnalyticsData ());
				// Finished does not settle the promise here; SendRewardToServer resolves it after
				// the reward is submitted and the session is resynced.
				SendRewardToServer ();
				break;
			case ShowResult.Failed:
				analyticsManager.SendEvent ("fail_reward_ad", createAnalyticsData ());
				lastResult.Reject ();
				lastResult = null;
				Debug.LogError ("The ad failed to be shown.");
				break;
			}
		}

		private void SendRewardToServer() {
			sfsMediator.SubmitVideoRewarded(new VideoRewardedRequest());
			// After 500 ms the player session is synced from the server and only then is the
			// promise resolved.
			MyTimer.setTimeout (delegate() {
				session.SyncServerSessionPlayer ();
				lastResult.Resolve ();
				lastResult = null;
			}, 500);
		}

		/// <summary>
		/// The analytics payload holds only the player's level, and it is empty when the session
		/// has no player.
		/// </summary>
		private Dictionary<string, object> createAnalyticsData() {
			ISessionPlayer user = session.Player;
			if (user == null) {
				return new Dictionary<string, object> ();
			}
			Dictionary<string, System.Object> data = new Dictionary<string, object>();
			data.Add ("level", user.Score.Level);
			return data;
		}
	}
}
