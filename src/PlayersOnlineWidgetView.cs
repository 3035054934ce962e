/*
 * Polls the online player count on a growing interval. ActionTimer requests the count and
 * reschedules itself, and OnOnlineCount shows the formatted number with singular or plural text
 * and fades the widget in. RequestCountOnlinePlayersId holds the one pending timeout, which is
 * cleared before rescheduling and on destroy.
 */
using UnityEngine;
using System;
using strange.extensions.mediation.impl;

namespace CoreNS {
	public class PlayersOnlineWidgetView : View {
		[Inject]
		public IOnlinePlayerProvider playerOnlineProvider { get; set; }

		public UILabel playerNumber;
		public UILabel text;

		private int timeToUpdate = 3;
		private int RequestCountOnlinePlayersId = -1;

		public void Init() {
			text.text = Trans.HomeButtons.PLAYERS_ONLINE;
			ActionTimer ();
		}

		public void ResetTimer(){
			timeToUpdate = 3;
			ActionTimer ();
		}

		private void ActionTimer(){
			playerOnlineProvider.RequestCountOnlinePlayers (OnOnlineCount);
			MyTimer.clearTimeout (RequestCountOnlinePlayersId);
			RequestCountOnlinePlayersId = MyTimer.setTimeout (delegate () {
				ActionTimer ();
			}, timeToUpdate * 1000);
			// The delay grows by one each round and stops at 1800: 3, 4, 5 and so on. ResetTimer
			// restarts it at 3.
			timeToUpdate = Math.Min (timeToUpdate + 1, 30 * 60);
		}

		private void OnOnlineCount(int count){
			try{
				this.playerNumber.text = MyUtils.NumberToPoints (count);
				this.RenderText(count);
				// Unity treats a destroyed object as equal to null, so a count arriving after
				// destruction stops the polling instead of animating.
				if (null != this.gameObject) {
					TweenAlpha.Begin (this.gameObject, 0.5f, 1, 0);
				} else {
					MyTimer.clearTimeout (RequestCountOnlinePlayersId);
				}
			}catch{
			}
		}

		protected override void OnDestroy() {
			MyTimer.clearTimeout (RequestCountOnlinePlayersId);
			base.OnDestroy();
		}

		private void RenderText(int count) {
			if (count == 1) {
				this.text.text = Trans.HomeButtons.PLAYER_ONLINE;
			} else {
				this.text.text = Trans.HomeButtons.PLAYERS_ONLINE;
			}
		}
	}
}
