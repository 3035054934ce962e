/*
 * Keeps a small cache of rendered avatar textures in front of an AvatarToTextureView, and forwards
 * every other call to that view. RenderTexture looks for a cached entry matching the model and
 * reference size. On a hit it reuses that texture and shows it; on a miss it asks the view to
 * render the model. Entries enter the cache only through AddValue. InjectView must run before any
 * rendering, or the request is logged and dropped.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;

namespace CoreNS{
	public class AvatarToTexture : IAvatarToTexture
	{
		/// <summary>
		/// Cache capacity; AddValue evicts the oldest entry once the count goes above it.
		/// </summary>
		private const int LIST_MAX_SIZE = 30;

		private AvatarToTextureView avatarToTextureView;

		private List<AvatarTextureListValue> list = new List<AvatarTextureListValue>();

		public AvatarToTexture ()
		{
		}

		public void ClearPending() {
			this.avatarToTextureView.ClearPending();
		}

		public void RenderTexture(AvatarToTextureModel model, int refWidth, int refHeight) {
			if(null == this.avatarToTextureView) {
				MyTrace.errorTrace("avatarToTextureView no definido aun. Seguramente no hemos empezado desde Preload");
				return;
			}
			// A match needs the same model and the same reference width and height, as judged by
			// AvatarTextureListValue.Equals.
			if(this.list.Exists( delegate(AvatarTextureListValue o) {
				return o.Equals(model, refWidth, refHeight);
			})) {
				AvatarTextureListValue existingValue = this.list.Find( delegate(AvatarTextureListValue o) {
					return o.Equals(model, refWidth, refHeight);
				});
				this.avatarToTextureView.RenderTexture(model, existingValue.texture);
				// Only the cached path calls ShowTexture here.
				model.ShowTexture();
			}
			else {
				this.avatarToTextureView.RenderTexture(model);
			}
		}

		public void RenderTexture(IAvatar avatar, UITexture texture, int x, int y, int width, int height, UISprite bgColorTexture, int refWidth, int refHeight) {
			// Convenience overload that wraps the display arguments in a model before the cached
			// lookup.
			AvatarToTextureModel model = new AvatarToTextureModel(avatar, texture, x, y, width, height, bgColorTexture);
			this.RenderTexture(model, refWidth, refHeight);
		}

		public void AddValue(AvatarToTextureModel model, Texture2D texture, int refWidth, int refHeight) {
			AvatarTextureListValue newValue = new AvatarTextureListValue(model, texture, refWidth, refHeight);
			this.list.Add(newValue);
			// Eviction follows insertion order, since cache hits do not move entries: the 31st add
			// removes the entry at index 0, leaving 30.
			if(this.list.Count > LIST_MAX_SIZE) {
				this.list.RemoveAt(0);
			}
		}

		new public void InjectView(AvatarToTextureView _avatarToPNGView) {
			this.avatarToTextureView = _avatarToPNGView;
		}

		public RenderTexture GetRenderTexture() {
			return this.avatarToTextureView.GetRenderTexture();
		}

		public void ActiveRenderCamera() {
			this.avatarToTextureView.ActivateRenderCamera();
		}

		public void DeactiveRenderCamera() {
			this.avatarToTextureView.DeactivateRenderCamera();
		}

		public Camera GetRenderToTextureCamera() {
			return this.avatarToTextureView.cameraRenderToTexture;
		}

		public void ActivateBg() {
			this.avatarToTextureView.ActivateBg();
		}

		public void DeactivateBg() {
			this.avatarToTextureView.DeactivateBg();
		}

		public void SetBgScale(float scale) {
			this.avatarToTextureView.SetBgScale(scale);
		}
	}
}
