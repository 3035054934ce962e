/*
 * Tints one background sprite with the bound component's color, and does nothing until the avatar,
 * the component and the component's id are all set.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarBackgroundView : EventView
	{
		public UISprite B;
		private IAvatarComponent item;
		private IAvatar avatar;
	

		public AvatarBackgroundView ()
		{
		}

		public void Bind (IAvatar _avatar, IAvatarComponent _item)
		{
			this.avatar = _avatar;
			this.item = _item;
			this.Render ();
		}

		public void Render ()
		{
			if (avatar == null || item == null || item.Id == null)
				return;

			RenderB ();
		}

		private void RenderB ()
		{			
			// B is optional; with no sprite assigned, no color is applied.
			if (null == B)
				return;
			B.color = item.Color.GetUnityColor ();
		}
				
	}
}
