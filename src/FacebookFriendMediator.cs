/*
 * Mediator for one friend row; on registration it only initialises the view, which leaves the row
 * hidden until a friend is bound to it.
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
	public class FacebookFriendMediator : EventMediator {
		[Inject]
		public FacebookFriendView view {set;get;}

		public override void OnRegister (){
			// Init hides the row; FacebookInviteFriendsView later fills it through BindFriend or
			// clears it through UnbindFriend.
			view.Init();
		}
		
		public override void OnRemove (){
			try{
				
			}catch{}
		}
	}
}
