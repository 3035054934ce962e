/*
 * Turns queued avatar requests into Texture2D snapshots shown on UITextures, one at a time, using
 * the camera on this object. RenderTexture(model) queues a request and enables the object, and
 * FixedUpdate keeps it enabled while work remains. OnPreRender binds the head of the queue to
 * avatarDisplay and starts a countdown of frames. OnPostRender counts down and reads the screen
 * pixels on the last frame. It then crops, fits and cleans the pixels, hands the texture to
 * avatarToTexture, and switches the display and camera off once the queue is empty. Init must run
 * before any request, because it registers the view and creates the render target.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarToTextureView : View
	{
		[Inject]
		public IAvatarToTexture avatarToTexture { get; set; }

		// Configurations
		private const int MAX_CONST = 5;
		public const int AVATAR_WIDTH = 430;
		public const int AVATAR_HEIGHT = 600;
		/// <summary>
		/// Screen height threshold: heights below it get bilinear scaling and the head-corner
		/// clearing, heights above it get a second cleared top row, and exactly 710 gets neither.
		/// </summary>
		private const int HEIGHT_TO_ALIASING = 710;

		// Values
		public AvatarDisplayView avatarDisplay;
		public Camera cameraRenderToTexture;
		public UIRoot uiRoot;

		private List<AvatarToTextureModel> buffer = new List<AvatarToTextureModel> ();
		/// <summary>
		/// The request currently being rendered; non-null means a capture is in progress.
		/// </summary>
		private AvatarToTextureModel model;
		/// <summary>
		/// Frames left before capture; 0 means free to bind the next queued request.
		/// </summary>
		private int cont;
		private Camera camera;

		public void Awake ()
		{
			camera = GetComponent<Camera> ();
		}

		public void ClearPending ()
		{
			buffer.Clear ();
		}

		public void Init ()
		{
			((AvatarToTexture)avatarToTexture).InjectView (this);
			// The render target is 430x600 ARGB32 with no depth buffer.
			cameraRenderToTexture.targetTexture = new RenderTexture (AVATAR_WIDTH, AVATAR_HEIGHT, 0, RenderTextureFormat.ARGB32);

		}
		// queue the model so the camera renders it
		public void RenderTexture (AvatarToTextureModel model)
		{
			ActivateCamera ();
			buffer.Add (model);
		}

		public void RenderTexture (AvatarToTextureModel model, Texture2D texture)
		{

			// The texture is assigned only when it differs, so an unchanged texture is not
			// reassigned.
			if (model.texture.mainTexture != texture) {
				model.texture.mainTexture = texture;
			}
		}

		void FixedUpdate ()
		{
			// The object stays active while anything is queued or in flight, and is switched off
			// otherwise.
			if (buffer.Count > 0 || model != null) { 
				ActivateCamera ();
			} else {
				DeactivateCamera ();
			}
		}

		void OnPreRender ()
		{
			// if there is a pending avatar, nothing is being rendered and the camera is ON, bind the next one
			if (camera == null) {
				// Without a Camera component on this object, no request is ever bound.
				return;
			}
			// cont == 0 serializes the work: a new request is bound only after the previous
			// capture has finished and counted down.
			if (buffer.Count > 0 && cont == 0 && camera.enabled) {
				ActivateAvatarDisplay ();

				AvatarToTextureModel model = buffer [0];
				UITexture uITexture = model.texture;
				IAvatar avatar = model.avatar;
				this.model = model;
				avatarDisplay.BindAvatar (avatar);
				if (this.model.bgColorTexture != null)
					this.model.bgColorTexture.color = avatar.Background.Color.GetUnityColor ();
				// The request is removed from the queue when it is bound, so ClearPending cannot
				// cancel the request that is in flight.
				buffer.RemoveAt (0);
				
				// frames it has for render
				cont = MAX_CONST;
			}
		}

		// capture texture
		void OnPostRender ()
		{
			if (model != null && cont >= 1) {
				// With cont set to 5 at bind time, the four post-renders at 5, 4, 3 and 2 only
				// decrement it, and the fifth post-render, at 1, captures. The decrement then
				// reaches 0 and frees OnPreRender.
				if (cont == 1) {
					UITexture uITexture = model.texture;
					// if texture doesnt destroyed
					if (uITexture != null) {
						// get postion, put to center, use size of screen (avatar texture at 0,0 if the position is 0,0)
						float min_x = (float)Math.Round ((Screen.width / 2 - AVATAR_WIDTH / MyInput.Multiplier (uiRoot) / 2) + (model.x / MyInput.Multiplier (uiRoot)));
						float min_y = (float)Math.Round ((Screen.height / 2 - AVATAR_HEIGHT / MyInput.Multiplier (uiRoot) / 2) + (model.y / MyInput.Multiplier (uiRoot))) + 4;

						int size_x = (int)Math.Floor ((float)(model.width / MyInput.Multiplier (uiRoot)));
						int size_y = (int)Math.Floor ((float)(model.height / MyInput.Multiplier (uiRoot))) - 4;

						// Clamps the size to the screen, then pulls the origin back so the
						// rectangle ends inside it.
						size_x = Math.Min (Screen.width, size_x);
						size_y = Math.Min (Screen.height, size_y);
                        
						min_x = Math.Min (min_x, Screen.width - size_x);
						min_y = Math.Min (min_y, Screen.height - size_y);

						// conversion between texture size and widget size; keep the widget's aspect ratio
						int widgetWidth = uITexture.gameObject.GetComponent<UIWidget> ().width;
						int widgetHeight = uITexture.gameObject.GetComponent<UIWidget> ().height;
				
						// Shrinks whichever side is too long to match the widget's aspect ratio.
						// For example, a widget of 82x82 and a size of 430x596 give 82*596 >
						// 430*82, so size_y becomes 430*82/82 = 430 and the capture is 430x430.
						if (widgetWidth * size_y > size_x * widgetHeight) {
							size_y = (size_x * widgetHeight) / widgetWidth;
						} else {
							size_x = (size_y * widgetWidth) / widgetHeight;
						}

						// ARGB32 keeps the alpha channel, which the pixel clearing below relies
						// on; no mipmaps are made.
						Texture2D texture = new Texture2D (size_x, size_y, TextureFormat.ARGB32, false);
						// catch texture (add 0,0 at width and height of texture for update all pixels
						texture.ReadPixels (new Rect (min_x, min_y, size_x, size_y), 0, 0, false);

				
						// if detect that the device has low resolution, we going to make bilinear filter to texture, for increase quality of avatar
						// if the resolution is high, avatar doesnt have jag (base resolution, iphone 5)
						if (Screen.height < HEIGHT_TO_ALIASING) {
							// This scaling runs only when the screen is shorter than 710 px.
							TextureScale.Bilinear (texture, widgetWidth, widgetHeight);
						}

						// if the avatar is head, there are more aliasing than others, so we going to hide pixels if low resolution; high resolution, no jag
						if (widgetWidth == 82 && widgetHeight == 82) {
								
							// This branch runs only for 82x82 widgets on screens shorter than 710
							// px.
							if (Screen.height < HEIGHT_TO_ALIASING) {

								// matrix of pixels we're going to hide
								List<int[]> pixelsToHide = new List<int[]> ();
								pixelsToHide.Add (new int[] { 0, 0 });
								pixelsToHide.Add (new int[] { 1, 0 });
								pixelsToHide.Add (new int[] { 0, 1 });
								pixelsToHide.Add (new int[] { 2, 0 });
								pixelsToHide.Add (new int[] { 0, 2 });
								pixelsToHide.Add (new int[] { 3, 0 });
								pixelsToHide.Add (new int[] { 0, 3 });
								pixelsToHide.Add (new int[] { 4, 0 });
								pixelsToHide.Add (new int[] { 0, 4 });
								pixelsToHide.Add (new int[] { 5, 0 });
								pixelsToHide.Add (new int[] { 0, 5 });
								pixelsToHide.Add (new int[] { 6, 0 });
								pixelsToHide.Add (new int[] { 0, 6 });
								pixelsToHide.Add (new int[] { 7, 0 });
								pixelsToHide.Add (new int[] { 0, 7 });
								pixelsToHide.Add (new int[] { 8, 0 });
								pixelsToHide.Add (new int[] { 0, 8 });
								pixelsToHide.Add (new int[] { 9, 0 });
								pixelsToHide.Add (new int[] { 0, 9 });
								pixelsToHide.Add (new int[] { 1, 1 });
								pixelsToHide.Add (new int[] { 2, 1 });
								pixelsToHide.Add (new int[] { 1, 2 });
								pixelsToHide.Add (new int[] { 3, 1 });
								pixelsToHide.Add (new int[] { 1, 3 });
								pixelsToHide.Add (new int[] { 4, 1 });
								pixelsToHide.Add (new int[] { 1, 4 });
								pixelsToHide.Add (new int[] { 5, 1 });
								pixelsToHide.Add (new int[] { 1, 5 });
								pixelsToHide.Add (new int[] { 6, 1 });
								pixelsToHide.Add (new int[] { 1, 6 });
								pixelsToHide.Add (new int[] { 7, 1 });
								pixelsToHide.Add (new int[] { 1, 7 });
								pixelsToHide.Add (new int[] { 8, 1 });
								pixelsToHide.Add (new int[] { 1, 8 });
								pixelsToHide.Add (new int[] { 2, 2 });
								pixelsToHide.Add (new int[] { 3, 2 });
								pixelsToHide.Add (new int[] { 2, 3 });
								pixelsToHide.Add (new int[] { 4, 2 });
								pixelsToHide.Add (new int[] { 2, 4 });
								pixelsToHide.Add (new int[] { 5, 2 });
								pixelsToHide.Add (new int[] { 2, 5 });
								pixelsToHide.Add (new int[] { 6, 2 });
								pixelsToHide.Add (new int[] { 2, 6 });
								pixelsToHide.Add (new int[] { 7, 2 });
								pixelsToHide.Add (new int[] { 2, 7 });
								pixelsToHide.Add (new int[] { 3, 3 });
								pixelsToHide.Add (new int[] { 4, 3 });
								pixelsToHide.Add (new int[] { 3, 4 });
								pixelsToHide.Add (new int[] { 5, 3 });
								pixelsToHide.Add (new int[] { 3, 5 });
								pixelsToHide.Add (new int[] { 6, 3 });
								pixelsToHide.Add (new int[] { 3, 6 });
								pixelsToHide.Add (new int[] { 4, 4 });
								pixelsToHide.Add (new int[] { 5, 4 });
								pixelsToHide.Add (new int[] { 4, 5 });
								pixelsToHide.Add (new int[] { 9, 1 });
								pixelsToHide.Add (new int[] { 1, 9 });
								pixelsToHide.Add (new int[] { 10, 0 });
								pixelsToHide.Add (new int[] { 10, 1 });
								pixelsToHide.Add (new int[] { 0, 10 });
								pixelsToHide.Add (new int[] { 1, 10 });
								pixelsToHide.Add (new int[] { 11, 0 });
								pixelsToHide.Add (new int[] { 11, 1 });
								pixelsToHide.Add (new int[] { 0, 11 });
								pixelsToHide.Add (new int[] { 1, 11 });
								pixelsToHide.Add (new int[] { 12, 0 });
								pixelsToHide.Add (new int[] { 12, 1 });
								pixelsToHide.Add (new int[] { 0, 12 });
								pixelsToHide.Add (new int[] { 1, 12 });
								pixelsToHide.Add (new int[] { 8, 2 });
								pixelsToHide.Add (new int[] { 2, 8 });

								// pixels to ignore alias on head
								foreach (var point in pixelsToHide) {
									// Each pair is shifted by -1, and pairs with a 0 coordinate
									// are skipped. The pair is then mirrored into all four
									// corners. For example, {1,0} is skipped, while {2,3} clears
									// (1,2), (81,2), (81,80) and (1,80) for an 82x82 widget.
									int min = point [0] - 1;
									int max = point [1] - 1;
									if (min >= 0 && max >= 0) {
										// hide empty space
										texture.SetPixel (min, max, Color.clear);
										// hide right space
										texture.SetPixel (widgetWidth - min, max, Color.clear);
										// hide right-bottom space
										texture.SetPixel (widgetWidth - min, widgetHeight - max, Color.clear);
										// hide bottom space
										texture.SetPixel (min, widgetHeight - max, Color.clear);
									}
								}
							}
						
						} else {

							// for the rest of avatar parts, clear the top row (two rows on high resolution)
							for (int i = 0; i < texture.width; i++) {
								// Row height-1 is the top row in Texture2D coordinates, since y
								// grows upward.
								texture.SetPixel (i, texture.height - 1, Color.clear);
								if (Screen.height > HEIGHT_TO_ALIASING) {
									texture.SetPixel (i, texture.height - 2, Color.clear);
								}
							}
						}

						// update all this operations into texture
						texture.Apply ();
						
						// render texture into widget
						uITexture.mainTexture = texture;
						// Receives the finished texture together with the widget size.
						avatarToTexture.AddValue (model, texture, widgetWidth, widgetHeight);
						
						model.ShowTexture ();
						// Clearing model lets OnPreRender bind the next request once cont reaches
						// 0.
						model = null;
						if (buffer.Count == 0) {
							DeactivateAvatarDisplay ();
							DeactivateCamera ();
						}
					} else {
						// A destroyed UITexture compares equal to null under Unity, so the request
						// is dropped without capture but the queue still advances.
						model = null;
						if (buffer.Count == 0) {
							DeactivateAvatarDisplay ();
							DeactivateCamera ();
						}
					}
				}
				// The decrement runs on every post-render while a model is set, including the
				// capture frame.
				cont--;
			}
		}

		/// <summary>
		/// Returns the 430x600 target created in Init.
		/// </summary>
		public RenderTexture GetRenderTexture ()
		{
			return cameraRenderToTexture.targetTexture;
		}

		public void ActivateRenderCamera ()
		{
			// These toggle the separate render camera's object, unlike ActivateCamera, which
			// toggles this object.
			MySprite.Activate (cameraRenderToTexture.gameObject);
		}

		public void DeactivateRenderCamera ()
		{
			MySprite.Deactivate (cameraRenderToTexture.gameObject);
		}

		public void ActivateBg ()
		{
			MySprite.Activate (avatarDisplay.background.gameObject);
		}

		public void DeactivateBg ()
		{
			MySprite.Deactivate (avatarDisplay.background.gameObject);
		}

		public void SetBgScale (float scale)
		{
			// Scales X and Y equally and passes -1 for the third axis.
			MySprite.setScaleXY (avatarDisplay.background.gameObject, scale, scale, -1f);
		}


		public void ActivateAvatarDisplay ()
		{
			MySprite.Activate (avatarDisplay.gameObject);
		}

		public void DeactivateAvatarDisplay ()
		{
			MySprite.Deactivate (avatarDisplay.gameObject);
		}

		public void ActivateCamera ()
		{
			// Toggles this whole object, which carries the capturing camera and the FixedUpdate
			// loop.
			MySprite.Activate (gameObject);
		}

		public void DeactivateCamera ()
		{
			MySprite.Deactivate (gameObject);
		}
	}
}
