/*
 * Runs when the home screen starts. It records the visit, turns on chat for non-guests, resolves
 * pending chat requests and updates the idle status, then decides on at most one home
 * notification. That decision is skipped while a daily login or VIP bonus is still pending.
 * Otherwise it pops the cross-scene data and notifications and acts on the first matching case in
 * a fixed priority chain. Unless a cheat is reported, it then shows an ad, and the Become VIP
 * panel opens when the ad count reaches three.
 */
using System;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace CoreNS
{
public class OnHomeStartCommand : RawCommand {
    [Inject]
    public ISession session{ get; set; }

	[Inject]
	public ISFSConfig sfsConfig{ get; set; }

	[Inject]
	public IChatManager chatManager{ get; set; }

	[Inject]
	public IChatResolver chatResolver{ get; set; }

	[Inject]
	public IPlayerStatusManager playerStatusManager{ get; set; }

	[Inject]
	public ICrossSceneData crossSceneData{ get; set; }

	[Inject]
	public INotificationPanelLauncher notificationPanelLauncher{ get; set; }

	[Inject]
	public INotificationManager notificationManager{ get; set; }

	[Inject]
	public UserTracker userTracker { get; set; }

	[Inject]
	public IPanelLoader panelLoader { get; set; }

	[Inject]
	public IPlatformInfo platformInfo { get; set; }

	[Inject]
	public IMatchManager matchManager { get; set; }

	[Inject]
	public RateAppViewService rateAppViewService { get; set; }

	[Inject]
	public DailyCoinsFlag dailyCoinsFlag { get; set; }

	[Inject]
	public MiniSlotsViewService miniSlotsViewService { get; set; }

	[Inject]
	public IUserGiftRequestManager userGiftRequestManager { get; set; }

	[Inject]
	public LiveRegisterLauncher liveRegisterLauncher { get; set; }

	[Inject]
	public IAdsManager adsManager { get; set; }

	public override void Run() {
		userTracker.VisitHome ();

		if (!session.Player.IamGuest ()) {
            chatManager.ActivateChat ();
		}

		chatResolver.ResolvePendingRequest ();

		playerStatusManager.UpdateIdleStatus ();

		ResolverCrossSceneData ();
    }

	private void ResolverCrossSceneData() {
		// A bonus counts as pending while the player has it and its DailyCoinsFlag flag is still
		// off.
		bool dailyCoinActive = session.Player.HasLoginBonus && !dailyCoinsFlag.IsFlagActive();
		bool dailyVipCoinActive = session.Player.HasVipBonus && !dailyCoinsFlag.IsFlagVipActive();

		// This return happens before PopData and PopNotifications are called.
		if (dailyCoinActive || dailyVipCoinActive) {
			return;
		}

		object data = crossSceneData.PopData ();

		List<INotification> notifications = notificationManager.PopNotifications ();

		// Exact runtime-type check, so a subclass of MatchCheatResponse would not take this
		// branch.
		if (data != null && data.GetType() == typeof(MatchCheatResponse)) {
			NotificateCheat (data);
		}
		else {
			// Priority order: the disconnection notice, the Android rate panel, the iOS rate
			// panel, the mini-slots gift, requesting the mobile login gift, opening it, the
			// registered-guest username prompt, and otherwise pending gifts. Only the first match
			// runs.
			if (notifications.Exists(delegate(INotification notification) { return notification.Message.Equals("connection_checker");})) {
				NotificateInvalidMatch ();
			}
			else if (HasToAskForRateAndroid(data)) {
				LaunchRateOnAndroid();
			}
			else if (HasToAskForRateIos(data)) { 
				LaunchRateOnIos();
			}
			else if (HasToShowSlotsGift ()) {
				ShowMiniSlotsGift ();
			}
			else if (HasToRequestLoginMobileGift()) {
				RequestLoginMobileGift();
			}
			else if (HasToOpenLoginMobileGift()) {
				OpenLoginMobileGift();
			}
			else if (HasToAskUsernameWhenIsRegisteredGuest()) {
				OpenAskUsernameWhenIsRegisteredGuest();
			}
			else {
				OpenPendingGifts();
			}

			// The ad is shown after every non-cheat branch; OnAdWatchFinish runs when its promise
			// is done.
			uPromise.Promise<AdsResult> promise = adsManager.Show();

			promise.Done(OnAdWatchFinish);
		}
	}

	private void OnAdWatchFinish() {
        // Acts only when the count is exactly 3, so counts of 2 or 4 return here.
        if(adsManager.CountAdsShown() != 3) {
            return;
        }

        // Loads the panel without hiding the previous one, then shows it in VIP_ADVANTAGES mode.
        NoHidePrevPanelLoaderModel model = new NoHidePrevPanelLoaderModel(BecomeVipView.RESOURCES_NAME);
        UnityEngine.GameObject panel = panelLoader.Go(model, false);

        BecomeVipView component = panel.GetComponent<BecomeVipView>();

        component.Show(BecomeVipView.VIP_ADVANTAGES);
    }

    private bool HasToAskUsernameWhenIsRegisteredGuest() {
        // Seeded from the current ticks. Next(4) returns 0 to 3, so roughly one call in four
        // qualifies, and only for registered guests above level 0.
        Random random = new Random((int) DateTime.Now.Ticks);
        int randomNumber = random.Next(4);
        bool result = session.Player.IamRegisteredGuest() && session.Player.Score.Level > 0 && randomNumber == 3;
        return result;
    }

    private void OpenAskUsernameWhenIsRegisteredGuest() {
        // Launches the live-register prompt in a deferred call, with the suggest-registered-guest
        // reason.
        MyTimer.Defer(delegate {
            liveRegisterLauncher.LaunchLiveRegister(LiveRegisterLauncher.SUGGEST_REGISTERED_GUEST_REASON);
        });
    }

    private bool HasToOpenLoginMobileGift() {
        if (!platformInfo.IsMobile()) {
            return false;
        }

        return userGiftRequestManager.IsGiftPending("login_on_mobile", sfsConfig.ZoneName());
    }

    private void OpenLoginMobileGift() {
        if (!platformInfo.IsMobile()) {
            return;
        }

        userGiftRequestManager.OpenGift("login_on_mobile", sfsConfig.ZoneName());
        notificationPanelLauncher.GoodNews(
            Trans.Marketing.login_mobile_gift_opened_title,
            Trans.Marketing.login_mobile_gift_opened_text,
            delegate {
                session.SyncServerSessionPlayer();
            }
        );
    }

    /// <summary>
    /// This is the reverse of HasToOpenLoginMobileGift: the gift is requested only off mobile and
    /// opened only on mobile.
    /// </summary>
    private bool HasToRequestLoginMobileGift() {
        if (platformInfo.IsMobile()) {
            return false;
        }

        return userGiftRequestManager.HasToRequestLoginMobileGift();
    }

    private void RequestLoginMobileGift() {
        userGiftRequestManager.RequestLoginMobileGift();

        // The notice's callback does nothing.
        notificationPanelLauncher.GoodNews(
            Trans.Marketing.login_mobile_gift_title,
            Trans.Marketing.login_mobile_gift_text,
            delegate {
            }
        );
    }

    private void OpenPendingGifts() {
        try {
            // The try covers only the setTimeout call; opening the gifts runs 500 ms later,
            // outside it.
            MyTimer.setTimeout(delegate {
                userGiftRequestManager.OpenAutomaticPendingGifts();
            }, 500);
        }
        catch (Exception) {
        }
    }
		
	private bool HasToShowSlotsGift() {
		// Looks for an opened gift named "minislots_free_spin".
		return session.OpenedGiftOnSession.Exists(delegate(UserGift gift) {
			return gift.name == "minislots_free_spin";
		});
	}

	private void ShowMiniSlotsGift() {
		// HasToShowSlotsGift has already confirmed a match, so Find returns the first one.
		UserGift gift = session.OpenedGiftOnSession.Find(delegate(UserGift giftInList) {
			return giftInList.name == "minislots_free_spin";
		});

		// The gift is removed before the notice appears, so it is announced once; the notice's
		// callback opens mini slots.
		session.RemoveOpenedGift (gift);

		notificationPanelLauncher.GoodNews (
			Trans.Marketing.minislots_gift_title, 
			Trans.Marketing.minislots_gift_text,
			delegate {
				miniSlotsViewService.OpenMiniSlots();
			}
		);
	}

	private void LaunchRateOnAndroid() {
		rateAppViewService.OpenAndroidRatePanel ();
	}

    private void LaunchRateOnIos() {
        rateAppViewService.OpenIosRatePanel();
    }

	/// <summary>
	/// Asks for a rating only when the data is a finished match, and only for a non-guest at level
	/// 5 or above who won an online match and hasn't rated on Google Play. For example, a level-4
	/// win returns false.
	/// </summary>
	private bool HasToAskForRateAndroid(object crossData) {
		ISessionPlayer player = session.Player;

		if (crossData == null) {
            return false;
        }

		if (!platformInfo.IsAndroid ()) {
			return false;
		}

        // A runtime type is never an interface type, so only MatchFinishInfo instances pass this
        // check.
        if(crossData.GetType() != typeof(IMatchFinishInfo) && crossData.GetType() != typeof(MatchFinishInfo)) {
            return false;
        }

        IMatchFinishInfo matchFinishData = (IMatchFinishInfo)crossData;
        IMatch match = matchFinishData.Match;
        IMatchResult matchResult = 	matchFinishData.MatchResult;

		bool playerHasWon = matchResult.HasPlayerWon (player);

		bool validRate = platformInfo.IsAndroid() && !player.IamGuest() && playerHasWon && !player.HasRateOnGooglePlay () && player.Score.Level >= 5 && match.IsOnline();

        return validRate;
    }

	/// <summary>
	/// Same rules as the Android check, but for iOS and the player's iOS rating flag.
	/// </summary>
	private bool HasToAskForRateIos (object crossData) {
		ISessionPlayer player = session.Player;

		if (crossData == null) {
			return false;
		}

		if (!platformInfo.IsIos ()) {
			return false;
		}

		if(crossData.GetType() != typeof(IMatchFinishInfo) && crossData.GetType() != typeof(MatchFinishInfo)) {
			return false;
		}

		IMatchFinishInfo matchFinishData = (IMatchFinishInfo)crossData;
		IMatch match = matchFinishData.Match;
		IMatchResult matchResult = 	matchFinishData.MatchResult;

		bool playerHasWon = matchResult.HasPlayerWon (player);

		bool validRate = platformInfo.IsIos() && !player.IamGuest() && playerHasWon && !player.HasRateOnIos () && player.Score.Level >= 5 && match.IsOnline();

		return validRate;
	}
		
	/// <summary>
	/// Resyncs the player first, then fills the cheat text with the username and match id. The same
	/// text is shown as a prompt and sent through chat.
	/// </summary>
	private void NotificateCheat(object crossData) {
		session.SyncServerSessionPlayer ();
		MatchCheatResponse cheaterData = (MatchCheatResponse)crossData;

        Dictionary<string, string> vars = new Dictionary<string, string>();
        vars.Add("username", session.Player.Username);
		vars.Add("match_id", cheaterData.matchId);

        string translateText = Trans.Vars(Trans.Notifications.cheat_notification, vars);
			                            
		this.notificationPanelLauncher.Prompt(translateText);
        chatManager.SendNotificationMessage(translateText);
	}

	/// <summary>
	/// The same disconnection text is shown as a prompt and sent through chat.
	/// </summary>
	private void NotificateInvalidMatch() {
		this.notificationPanelLauncher.Prompt(Trans.Reconnection.disconnection_invalid_match);
        chatManager.SendNotificationMessage(Trans.Reconnection.disconnection_invalid_match);
	}

	/// <summary>
	/// Opens the guest-register confirmation panel after 250 ms, without animation and without
	/// hiding the previous panel.
	/// </summary>
	private void LaunchConfirmAccount() {
		// Lanzamos la pantalla para que confirme
		MyTimer.setTimeout (delegate {
			NoAnimationNoHidePrevPanelLoaderModel confirmAccountModel = new NoAnimationNoHidePrevPanelLoaderModel("Login/Complete Guest Register Panel");
			panelLoader.Go(confirmAccountModel, false);
		}, 250);
	}
}
}
