/*
 * Paged picker of invitable Facebook friends that sends invites for the selected ones and plays
 * the invite award sequence. BindFriends stores the friend list and the already invited users,
 * resets to the first page and calls Render. Render fills the fixed set of FacebookFriendView rows
 * for the current page, sets the paging buttons, the select-all box, the counters and the award
 * state, then shows the panel. Selection lives in each friend's isSelected flag, which the rows
 * share. The showingAwards flag blocks inviting from the moment an award is shown until Hide runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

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
	public class FacebookInviteFriendsView : View {
		[Inject]
		public IFacebookGateaway fbGateaway { set; get; }
		[Inject]
		public WebFacebookGateaway webFbGateaway { set; get; }
		[Inject]
		public ISFSConfig sfsConfig { set; get; }
		[Inject]
		public ISmartfoxServerMediator sfsMediator { set; get; }
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { set; get; }
		[Inject]
		public	ISession session {set;get;}
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {set;get;}
		[Inject]
		public IPlatformInfo platformInfo {set;get;}

		/// <summary>
		/// Init overwrites this with the number of row views, so a page holds exactly as many
		/// friends as there are rows.
		/// </summary>
		private int ELEMENTS_PER_PAGE = 16;

		public List<FacebookFriendView> friends;
		public UIButton nextButton;
		public UIButton prevButton;
		public UISprite checkboxSelectAll;
		public UILabel labelSelectAll;
		public UILabel invitedFriends;
		public UILabel registerAwardsLabel;
		public ParticleSystem coinParticles;

		public UIWidget reward10;
		public UIWidget reward50;

		public UILabel reward10Getted;
		public UILabel reward50Getted;

		public UILabel invitedUsers;

		private List<FacebookInvitableFriend> invitableFriends;
		private FacebookInvitedUsers alreadyInvitedFriends;
		private int page;
		private bool showingAwards;

		public Action OnHide;
		public Action OnShow;
		
		public void Init(){
			ELEMENTS_PER_PAGE = friends.Count;

			MySprite.Deactivate(this);
		}
		
		public void BindFriends(List<FacebookInvitableFriend> invitableFriends, FacebookInvitedUsers alreadyInvitedFriends){
			this.invitableFriends = invitableFriends;
			this.alreadyInvitedFriends = alreadyInvitedFriends;
			this.page = 0;
			this.showingAwards = false;
			Render();
		}
		
		public void InviteSelectedFriends(){
			if(invitableFriends == null){ return; }
			// No invites are sent while an award is on screen; Hide clears this flag.
			if(showingAwards){ return; }

			loaderPanelLauncher.Show();

			if(platformInfo.IsWebNotFacebookIframe()){
				return;
			}

			List<string> usersIdsToInvite = GetUserIdsToInvite();

			fbGateaway.InviteFriends(usersIdsToInvite)
				.Done(
					(result) => {
					// After the invite, the result goes to the server mediator. After a MyTimer
					// delay of 1500 the invited users are fetched again and rebound, which returns
					// to the first page and hides the loader.
					sfsMediator.SubmitFacebookInvite(result);
					
					MyTimer.setTimeout(
						() => {
							fbGateaway.InvitedFriends().Done(
								(invitedFriends) => {
									loaderPanelLauncher.Hide();
									BindFriends(invitableFriends, invitedFriends);
								}
							);
						}
						, 1500
					);
				});
				
		}
		
		/// <summary>
		/// Collects the ids of all selected friends across every page, not only the visible one.
		/// </summary>
		public List<string> GetUserIdsToInvite(){
			return invitableFriends
			.FindAll(
	            delegate(FacebookInvitableFriend friend){
	                return friend.isSelected;
	            }
	        )
	        .ConvertAll<string>(
	            delegate(FacebookInvitableFriend friend){
	                return friend.id;
	            }
	        );
		}
		
		private void Render(){
			// Both paging buttons start hidden and are turned back on below only when a
			// neighbouring page exists.
			MySprite.Deactivate(nextButton);
			MySprite.Deactivate(prevButton);
			if(invitableFriends == null){ return; }
			
			// With 40 friends and 16 rows, page 2 gives start 32 and end min(48, 40) = 40. That
			// binds 8 rows and unbinds the other 8, shows prev and hides next.
			int start = page * ELEMENTS_PER_PAGE;
			int end = Mathf.Min(start + ELEMENTS_PER_PAGE, invitableFriends.Count);
			
			int i = 0;
			for (int friendIdx = start; friendIdx < end; friendIdx++) {
				FacebookInvitableFriend friend = invitableFriends[friendIdx];
				this.friends[i].BindFriend(friend);
				i++;
			}
			
			// Rows past the last friend on this page are cleared so they do not keep a friend from
			// a previous page.
			for (int idleIdx = i; idleIdx < this.friends.Count; idleIdx++) {
				this.friends[idleIdx].UnbindFriend();
			}
			
			if(page > 0){
				MySprite.Activate(prevButton);
			}
			if(end < invitableFriends.Count){
				MySprite.Activate(nextButton);
			}
			
			// The select-all box shows checked if any friend is selected, not only when all are;
			// an empty list counts as all deselected.
			if(AreAllDeselected()){
				checkboxSelectAll.spriteName = "checkbox-unchecked";
			}else {
				checkboxSelectAll.spriteName = "checkbox-checked";
			}

			GameZone gameZone = new GameZone(sfsConfig.ZoneName());
			registerAwardsLabel.text = Trans.Vars(
				Trans.Marketing.facebook_register_friends_awards_info,
				new Dictionary<string, string>{{"game", Trans.GameTitle(gameZone)}}
			);

			// The invited count label stays hidden while nobody has been invited; otherwise its
			// text is set and it is shown on a deferred call.
			if(alreadyInvitedFriends.ids.Count == 0){
				MySprite.Deactivate(invitedUsers);
			}else {
				MyTimer.Defer(
					() => {
						invitedUsers.text = Trans.Vars(
							Trans.Marketing.facebook_friends_count,
							new Dictionary<string, string>{{"friends", alreadyInvitedFriends.ids.Count.ToString()}}
						);
						MySprite.Activate(invitedUsers);
					}
				);
			}
			
			RenderAwardInfo();

			Show();
		}

		private void RenderAwardInfo(){
			MySprite.Deactivate(reward10Getted);
			MySprite.Deactivate(reward50Getted);

			reward10.alpha = 1;
			reward50.alpha = 1;

			// A reward is dimmed to alpha 0.3 and marked as received only when a matching session
			// gift exists and is opened.
			if(session.Gifts.Exists(gift => gift.IsName("facebook_invite_10") && gift.IsOpened())){
				reward10.alpha = 0.3f;
				MySprite.Activate(reward10Getted);
			}
			
			if(session.Gifts.Exists(gift => gift.IsName("facebook_invite_50") && gift.IsOpened())){
				reward50.alpha = 0.3f;
				MySprite.Activate(reward50Getted);
			}
		}
		
		public void NextPage(){
			page++;
			Render();
		}
		
		public void PrevPage(){
			// The page is clamped at zero, so paging back from the first page only redraws it.
			page--;
			if(page < 0){
				page = 0;
			}
			Render();
		}
		
		public void Hide(){
			showingAwards = false;

			MySprite.Deactivate(coinParticles);
			MySprite.Deactivate(this);

			// FreeCoinsView sets OnHide, so closing this panel also closes the free coins panel.
			if(OnHide != null){
				OnHide();
			}
		}

		public void ToggleSelectAllFriends(){
			if(invitableFriends == null){ return; }
			// If every friend is selected, all are cleared; otherwise, even with some selected,
			// all become selected. An empty list counts as all selected, so nothing changes.
			bool allSelected = AreAllSelected();
			
			if(allSelected){
				invitableFriends.ForEach(
	            	delegate(FacebookInvitableFriend friend){
	                	friend.isSelected = false;
	            	}
	        	);
			}else {
				invitableFriends.ForEach(
	            	delegate(FacebookInvitableFriend friend){
	                	friend.isSelected = true;
	            	}
	        	);
			}
			
			Render();
		}
		
		public void ShowFacebook10FriendsAward(){
			loaderPanelLauncher.Hide();
			string title = Trans.Marketing.facebook_have_won_500_coins_title;
			string message = Trans.Marketing.facebook_have_won_500_coins_message;
			// Set before the delayed notification, so inviting stays blocked until Hide runs after
			// the good-news panel is launched.
			showingAwards = true;
			ShowCoinParticles();

			MyTimer.setTimeout(
				() => {
					notificationPanelLauncher.GoodNews(title, message);
					this.Hide();
				}
				, 2000
			);
		}
		
		public void ShowFacebook50FriendsAward(){
			loaderPanelLauncher.Hide();
			string title = Trans.Marketing.facebook_have_won_1500_coins_title;
			string message = Trans.Marketing.facebook_have_won_1500_coins_message;
			showingAwards = true;
			ShowCoinParticles();
			
			MyTimer.setTimeout(
				() => {
					notificationPanelLauncher.GoodNews(title, message);
					this.Hide();
				}
				, 2000
			);
		}
		
		public void ShowFacebook10and50FriendsAward(){
			loaderPanelLauncher.Hide();
			string title = Trans.Marketing.facebook_have_won_2000_coins_title;
			string message = Trans.Marketing.facebook_have_won_2000_coins_message;
			showingAwards = true;
			ShowCoinParticles();
			
			MyTimer.setTimeout(
				() => {
					notificationPanelLauncher.GoodNews(title, message);
					this.Hide();
				}
				, 2000
			);
		}

		private void ShowCoinParticles(){
			// The particles are switched off and then turned on again on a deferred call instead
			// of being left as they are, so each award shows them anew.
			MySprite.Deactivate(coinParticles);
			MyTimer.Defer(
				() => {
					MySprite.Activate(coinParticles);
				}
			);
		}
		
		private bool AreAllSelected(){
			if(invitableFriends == null){ return false; }
			return invitableFriends.TrueForAll(
	            delegate(FacebookInvitableFriend friend){
	                return friend.isSelected;
	            }
	        );
		}
		
		private bool AreAllDeselected(){
			if(invitableFriends == null){ return true; }
			return invitableFriends.TrueForAll(
	            delegate(FacebookInvitableFriend friend){
	                return (!friend.isSelected);
	            }
	        );
		}

		private void Show(){
			MySprite.Activate(this);

			if(OnShow != null){
				OnShow();
			}
		}
	}
}
