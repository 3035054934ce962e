/*
 * Renders avatars into textures through a camera and a background that can be switched on and off.
 * Both RenderTexture overloads take a reference width and height alongside the target.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarToTexture {
		void ClearPending();
		void RenderTexture(AvatarToTextureModel avatarToTextureModel,int refWidth,int refHeight);
		/// <summary>
		/// Draws into a UITexture at the given x, y, width and height, using a UISprite for the
		/// background color.
		/// </summary>
		void RenderTexture(IAvatar avatar, UITexture texture,int x,int y, int width, int height,UISprite bgColorTexture,int refWidth,int refHeight);
		void AddValue(AvatarToTextureModel model,Texture2D texture,int refWidth,int refHeight);
		RenderTexture GetRenderTexture ();
		void ActiveRenderCamera ();
		void DeactiveRenderCamera ();
		Camera GetRenderToTextureCamera ();
		void ActivateBg ();
		void DeactivateBg ();
		void SetBgScale (float scale);
	}
}
