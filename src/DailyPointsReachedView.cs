/*
 * Shows a slide-in notice when the daily points limit has been reached, with a route to the VIP
 * shop. Init hides the object, then after a MyTimer delay of 1200 asks the injected
 * DailyPointsFlag whether the limit was hit. If it was, Init binds the pulled response, which
 * drives Render and Show, and syncs the session player. Show and Hide pair a LeanTween slide with
 * BLUR_ON and BLUR_OFF dispatches, so every path that hides the notice also clears the blur.
 */
using System;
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
	public class DailyPointsReachedView : View {
		[Inject]
		public IPanelLoader panelLoader { set;get;}
		[Inject]
		public DailyPointsFlag dailyPointsFlag { set;get;}
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { set; get; }
		[Inject]
		public ISession session { set;get;}
		[Inject]
		public ISceneController sceneController { set;get;}

		public UISprite venueSprite;
		public UISprite modal;
		MaxDailyPointsReachedResponse maxDailyPointsReached;
		
		public DailyPointsReachedView() {
		}
		
		public void Init(){
			MySprite.Deactivate(gameObject);
			MyTimer.setTimeout(delegate{
				// When the flag reports nothing, the view stays deactivated and the session is not
				// synced.
				if(!dailyPointsFlag.HasDailyPointsReached()){ return; }
				BindMaxDailyPointsReached(dailyPointsFlag.PullMaxPointsReached());
				session.SyncServerSessionPlayer();
			}, 1200);
		}

		private void BindMaxDailyPointsReached(MaxDailyPointsReachedResponse maxDailyPointsReached){
			this.maxDailyPointsReached = maxDailyPointsReached;
			Render();
		}

		public void Close(){
			Hide();
		}

		public void BuyVip(){
			Hide();

			MyTimer.Defer(
				() => {
					dispatcher.Dispatch("BLUR_OFF");
					DefaultPanelLoaderModel config = new DefaultPanelLoaderModel("Shop/Vip Shop Panel");
					GameObject go = panelLoader.Go<VipPanelView>(config).gameObject;
					panelLoader.EnableBackButton( );
					
					// Only in the Match scene is the new panel, with its whole hierarchy, moved to
					// layer 14.
					if(sceneController.IsCurrentScene("Match")){
						LayerHelper.SetLayerRecursively(go, 14);
					}
				}
			);
		}

		private void Render(){
			// A null response closes the notice instead of showing it, so the blur is turned off
			// and the object ends up deactivated.
			if(maxDailyPointsReached == null){
				Close();
				return;
			}
			
			dispatcher.Dispatch("BLUR_ON");
			Show();
			// For example, a VenueName of "Paris" selects the sprite "limbo-venue-paris".
			venueSprite.spriteName = "limbo-venue-" + maxDailyPointsReached.VenueName.ToLower();
		}
		
		private void Show(){
			MySprite.Activate(gameObject);
			MySprite.setY(gameObject, 754);
			LeanTween.moveLocalY(gameObject, 43, 0.8f).setEase(LeanTweenType.easeOutBounce);
		}
		
		private void Hide(){
			dispatcher.Dispatch("BLUR_OFF");
			LeanTween.moveLocalY(gameObject, 754, 0.5f).setEase(LeanTweenType.easeInExpo);
			
			// Deactivation waits on MyTimer instead of happening at once, because a deactivated
			// object would not show the 0.5 second slide-out.
			MyTimer.setTimeout(delegate{
				MySprite.Deactivate(gameObject);
			}, 550);
		}
	}
}
