/*
 * Listens for two extension events about user gifts on behalf of the invite-friends view. A
 * created gift triggers a deferred automatic opening of pending gifts. An opened gift syncs the
 * session player and, while the view is active, schedules a check of the session's opened gifts
 * for the 10 and 50 friend invite awards. Any award found is removed from the session and
 * announced through the view.
 */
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
	public class FacebookInviteFriendsMediator : EventMediator {
		[Inject]
		public FacebookInviteFriendsView view {set;get;}
		[Inject]
		public IUserGiftRequestManager userGiftRequestManager {set;get;}
		[Inject]
		public ISession session {set;get;}
		
		public override void OnRegister (){
			EventGenerator eventGenerator = new EventGenerator();
			
			string EXT_GIFT_CREATED = eventGenerator.GenerateExtensionEvent("Regft");
			string EXT_GIFT_OPENED = eventGenerator.GenerateExtensionEvent("Opgft");
			
			view.Init();

			dispatcher.AddListener(EXT_GIFT_CREATED, OnUserGiftCreated);
			dispatcher.AddListener(EXT_GIFT_OPENED, OnUserGiftOpened);
		}
		
		public override void OnRemove (){
			try{
				// The names are generated again from the same inputs, so RemoveListener receives
				// the same keys that AddListener was given.
				EventGenerator eventGenerator = new EventGenerator();
				
				string EXT_GIFT_CREATED = eventGenerator.GenerateExtensionEvent("Regft");
				string EXT_GIFT_OPENED = eventGenerator.GenerateExtensionEvent("Opgft");
				
				dispatcher.RemoveListener(EXT_GIFT_CREATED, OnUserGiftCreated);
				dispatcher.RemoveListener(EXT_GIFT_OPENED, OnUserGiftOpened);
			}catch{}
		}
		
		private void OnUserGiftCreated(){
			MyTimer.Defer(
				() => {
					userGiftRequestManager.OpenAutomaticPendingGifts();
				}
			);
		}

		/// <summary>
		/// Handle of the pending award check; it is -1 until the first check is scheduled.
		/// </summary>
		private int timer = -1;

		private void OnUserGiftOpened(){
			session.SyncServerSessionPlayer();

			if(!MySprite.IsActivate(view.gameObject)){ return; }
			// Clearing the previous timeout means several opened-gift events arriving within 500
			// of each other lead to a single award check.
			MyTimer.clearTimeout(timer);
			timer = MyTimer.setTimeout(
				() => {
					bool AreFacebook10FriendsAwards = session.OpenedGiftOnSession.Exists(
						(gift) => gift.name == "facebook_invite_10"
					);
					bool AreFacebook50FriendsAwards = session.OpenedGiftOnSession.Exists(
						(gift) => gift.name == "facebook_invite_50"
					);

					if(AreFacebook10FriendsAwards){
						UserGift openedGift = session.OpenedGiftOnSession.Find(
							(gift) => gift.name == "facebook_invite_10"
						);
						// Removing the gift keeps a later check from announcing the same award
						// again.
						session.RemoveOpenedGift(openedGift);
					}
					if(AreFacebook50FriendsAwards){
						UserGift openedGift = session.OpenedGiftOnSession.Find(
							(gift) => gift.name == "facebook_invite_50"
						);
						session.RemoveOpenedGift(openedGift);
					}

					// Both awards together take priority over either one alone: both found shows
					// the combined award, only the 50 award shows that one, and neither shows
					// nothing.
					if((AreFacebook10FriendsAwards && AreFacebook50FriendsAwards) == true){
						view.ShowFacebook10and50FriendsAward();
					}else if(AreFacebook50FriendsAwards == true){
						view.ShowFacebook50FriendsAward();
					}else if(AreFacebook10FriendsAwards == true){
						view.ShowFacebook10FriendsAward();
					}
				}
				, 500
			);
		}
	}
}
