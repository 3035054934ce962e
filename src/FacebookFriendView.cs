/*
 * Displays one invitable Facebook friend as a row with a name, a selection checkbox and a picture,
 * and flips the friend's isSelected flag when toggled. The parent list view binds and unbinds
 * friends as pages change. Render redraws the row from the bound friend and downloads the picture
 * only when its URL differs from the last one loaded.
 */
using System.Collections;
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
	public class FacebookFriendView : View {
		public UITexture picture;
		public UILabel name;
		public UISprite checkbox;
		public UISprite background;

		/// <summary>
		/// URL of the picture now in the texture; Render compares against it so the same image is
		/// not downloaded again.
		/// </summary>
		public string lastTextureUrl = string.Empty;

		private FacebookInvitableFriend friend;
		
		private TweenAlpha alphaAnimation;

		public void Init(){
			Hide();
		}
		
		public void BindFriend(FacebookInvitableFriend friend){
			if(friend == null){ return; }
			
			this.friend = friend;
			Render();
		}
		
		public void Refresh(){
			Render();
		}
		
		public void ToogleSelect(){
			if(this.friend == null){ return; }
			// The flag lives on the shared friend object, so the parent's select-all checkbox and
			// GetUserIdsToInvite see this change.
			this.friend.isSelected = !this.friend.isSelected;
			Refresh();
		}
		
		private void Render(){
			if(this.friend == null){ return; }
			MySprite.Deactivate(checkbox);
			name.text = this.friend.name;
			
			if(this.friend.isSelected){
				this.checkbox.spriteName = "checkbox-checked";
				this.background.alpha = 1;
			}else {
				this.background.alpha = 0.1f;
				this.checkbox.spriteName = "checkbox-unchecked";
			}
			
			Show();

			if(lastTextureUrl != this.friend.picture.Url){
				// The old picture is faded to zero alpha first, so a previous friend's image does
				// not stay visible while the new one loads.
				TweenAlpha.Begin(this.picture.gameObject, 0, 0, 0);
				MyTimer.Defer(
					() => {
						StartCoroutine(DownloadImage());
					}
				);
			}
		}

		private IEnumerator DownloadImage(){
			WWW www = new WWW (this.friend.picture.Url);
			yield return www;

			// The row may have been rebound to another friend during the wait; a download whose
			// URL no longer matches the bound friend is discarded.
			if(www.url == this.friend.picture.Url){
				this.picture.mainTexture = www.texture;
				TweenAlpha.Begin(this.picture.gameObject, 0.25f, 1);
				this.lastTextureUrl = www.url;
			}

			www.Dispose();
			www = null;
		}

		public void UnbindFriend(){
			this.friend = null;
			Hide();
		}

		private void Hide(){
			MySprite.Deactivate(this);
		}
		
		private void Show(){
			MySprite.Activate(this);
		}
	}
}
