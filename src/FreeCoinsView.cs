/*
 * Free coins panel offering a rewarded video, Facebook account binding and Facebook friend
 * invites. Render chooses between the bind prompt and the video offer based on the player's
 * Facebook business token. InviteFriends fetches the invited users and then the invitable friends
 * through promises, and hands both lists to the embedded FacebookInviteFriendsView, whose OnHide
 * closes this panel. A successful rewarded video plays coin particles, a failure shows a toast,
 * and web players are sent to a download-app panel instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector;
using strange.extensions.injector.api;
using strange.extensions.pool.api;
using strange.extensions.pool.impl;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using strange.framework.api;
using strange.framework.impl;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.implicitBind.impl;
using CoreNS;

namespace CoreNS {
	public class FreeCoinsView : FacebookActionView {
		[Inject]
		public ISession session { set; get; }
		[Inject]
		public IAdsManager adsManager { set; get; }
		[Inject]
		public ISFSConfig sfsConfig { set; get; }
		[Inject]
		public IPlatformInfo platformInfo {set;get;}
		[Inject]
		public	IFacebookGateaway fbGateaway {set;get;}
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {set;get;}
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher {set;get;}
		
		public UIWidget bindFacebookContainer;
		public UIWidget showVideoContainer;
		public UIWidget inviteFriendsContainer;
		public UIWidget downloadAppPanel;
		public UIWidget chooseActionPanel;
		public LinkButtonView googleButton;
		public LinkButtonView itunesButton;
		public ParticleSystem coinParticles;
		
		public FacebookInviteFriendsView facebookInviteFriendsView;

		private uPromise.Promise<AdsResult> result; 

		public void Init(){
			Hide();
			
			googleButton.SetOnMouseOver(EnableGooglePlayOpenLink);
			googleButton.SetOnMouseOut(DisableOpenLink);
			
			itunesButton.SetOnMouseOver(EnableITunnesOpenLink);
			itunesButton.SetOnMouseOut(DisableOpenLink);
			
			// Registered here, so whatever way the invite panel hides, including after an award,
			// this panel hides as well.
			facebookInviteFriendsView.OnHide = OnFacebookInviteClose;
		}

		public void EnableGooglePlayOpenLink(){
			try{
			}catch{}
		}
		
		public void EnableITunnesOpenLink(){
			try{
			}catch{}
		}
		
		public void DisableOpenLink(){
			try{
			}catch{}
		}
		
		public void GoToGooglePlay(){
			string link = AndroidGameUrl.GetAppUrl(sfsConfig.ZoneName());
		}
		
		public void GoToAppleStore(){
			string link = IosGameUrl.GetAppUrl(sfsConfig.ZoneName());
		}

		private void OnFacebookInviteClose(){
			Close();
		}

		public void Show(){
			MySprite.Activate(this);
			// Particles left from an earlier reward are switched off whenever the panel opens
			// again.
			MySprite.Deactivate(coinParticles);
			Render();
		}

		private void Render(){
			ISessionPlayer sessionPlayer = session.Player;

			// The invite container is hidden on every Render. The bind container shows by default
			// and is swapped for the video container only when the token is neither null nor
			// empty.
			MySprite.Deactivate(inviteFriendsContainer);
			MySprite.Activate(bindFacebookContainer);
			MySprite.Deactivate(showVideoContainer);

			if(sessionPlayer.FacebookBusinessToken != null && sessionPlayer.FacebookBusinessToken != string.Empty){
				MySprite.Deactivate(bindFacebookContainer);
				MySprite.Activate(showVideoContainer);
			}
		}

		public void BindFacebookAccount(){
			fbGateaway.BindFacebookAccount(session.Player);
			try{
			}catch{}
		}

		public void InviteFriends(){
			Dictionary<string, string> facebookFriendsData = new Dictionary<string, string>();
			
			loaderPanelLauncher.Show();

			if(platformInfo.IsWebNotFacebookIframe()){
				return;
			}

			// The two requests run in sequence. A failure of either one hides the loader; on
			// success the loader hides only after both lists arrive, just before the invite view
			// is bound and shown.
			fbGateaway.InvitedFriends()
				.Fail(() => loaderPanelLauncher.Hide())
				.Done(
					(invitedFriends) => {
						Log.Trace("invitedFriends: " + invitedFriends.ids.Count);
						fbGateaway.GetInvitableFriends().Fail(() => loaderPanelLauncher.Hide()).Done(
							(friends) => {
								Log.Trace("friends: " + friends.Count);
								loaderPanelLauncher.Hide();
								facebookInviteFriendsView.BindFriends(friends, invitedFriends);
							}
						);
					}
				);
		}

		private void FbResult(IGraphResult result){
		}

		public void ShowVideo(){
			// Web players get the download-app panel in place of chooseActionPanel;
			// HideDownloadApp swaps them back.
			if(platformInfo.IsWebPlayer()){
				ShowDownloadApp();
				return;
			}

			// Fail shows the video-not-available toast, and Done plays the coin particles.
			adsManager.ShowRewarded()
				.Fail(ShowVideoNotReady)
				.Done(ShowCoinParticles);
		}

		private void ShowVideoNotReady(){
			notificationPanelLauncher.Toast(
				Trans.Marketing.video_not_available
			);
		}

		private void ShowDownloadApp(){
			MySprite.Activate(downloadAppPanel);
			MySprite.Deactivate(chooseActionPanel);
		}
		
		public void HideDownloadApp(){
			MySprite.Deactivate(downloadAppPanel);
			MySprite.Activate(chooseActionPanel);
		}
		
		public override void EnableFacebookAction(){
			try{
				if(platformInfo.IsFacebookIframe()){ return; }
			}catch{}
		}
		
		public override void DisableFacebookAction(){
			try{
				if(platformInfo.IsFacebookIframe()){ return; }
			}catch{}
		}

		public void Close(){
			Hide();
		}
		
		private void Hide(){
			MySprite.Deactivate(this);
		}

		private void ShowCoinParticles(){
			MySprite.Deactivate(coinParticles);
			// Activation is deferred until after the deactivation, so a system that is still
			// running is switched off and on again on a later call.
			MyTimer.Defer(
				() => {
					MySprite.Activate(coinParticles);
				}
			);
		}
	}
}
