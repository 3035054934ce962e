/*
 * Requests an avatar snapshot for this object's UITexture. Init and BindAvatar both pass the
 * avatar, position, size, optional background sprite and widget size to avatarToTexture. The last
 * serialized avatar is kept, so a call with an unchanged avatar renders nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class RenderTextureFromAvatarView : View
	{
		[Inject]
		public IAvatarToTexture avatarToTexture { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ISerializer serializer { get; set; }

		public int width = 430;
		public int height = 600;
		public int x;
		public int y;
		public UISprite bgColorTexture;
		public bool defaultAvatar;

		public bool editValue = false;

		private IAvatar avatar;
		private int debugFrameCounter;
		private string serializedAvatar = string.Empty;

		public void Reset ()
		{
			UITexture self = GetComponent<UITexture> ();
			if (null == self) {
				return;
			}

			// Alpha 0 hides the texture until a new snapshot is shown.
			self.alpha = 0;
		}

		public void Init ()
		{
			Render ();
		}

		public void BindAvatar (IAvatar avatar)
		{
			this.avatar = avatar;
			Init ();
		}

		private void Render ()
		{
			UITexture self = GetComponent<UITexture> ();
			
			// defaultAvatar fills in the session player's avatar only when none has been bound.
			if (defaultAvatar && avatar == null) {
				avatar = session.Player.Avatar;
			}

			// This compares serialized content, not references, so an edited avatar object
			// re-renders while an identical copy does not.
			if (serializer != null && serializedAvatar == serializer.Serialize (avatar)) {
				return;
			}
			
			if (self == null || avatar == null || avatarToTexture == null)
				return;

			// Nothing is requested without a UITexture, an avatar, or an injected avatarToTexture.
			avatarToTexture.RenderTexture (avatar, self, x, y, width, height, bgColorTexture, GetComponent<UIWidget>().width, GetComponent<UIWidget>().height);

			if (serializer != null) {
				serializedAvatar = serializer.Serialize (avatar);
			}
		}
	}
}
