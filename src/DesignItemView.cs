/*
 * One tile of the design shop grid, for a primary or a secondary design as chosen by
 * isPrimaryDesign. Its members carry no injection: the panel fills the session, managers, panel
 * reference and atlas list after cloning it, so these must be set before BindDesign. BindDesign
 * renders the buttons, image and title, then fades the tile in after a delay that grows with its
 * position.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;

namespace CoreNS
{
	public class DesignItemView : EventView
	{
		
		public UISprite designImage;
		public UIButton buyButton;
		public UIButton useButton;
		public UIButton previewButton;
		public UIButton vipButton;
		public UIButton selectedButton;
		public UILabel title;
		public UILabel coinAmountLabel;
		IDesign design;
		public bool isPrimaryDesign = true;

		private const string SPRITE_PREFIX = "store-design-";
		private const string SECONDARY_SPRITE_PREFIX = "store-secondarydesign-";

		public ISession session { get; set;	}

		public IDesignManager designManager { get; set; }

		public IProductManager productManager { get; set; }

		public DesignPanelView designPanelView { get; set; }

		public List<UIAtlas> storeAtlas { get; set; }

		public void Init ()
		{
			// Sets alpha to zero at once, so the tile stays hidden until Render's delayed fade.
			TweenAlpha.Begin (gameObject, 0f, 0f, 0f);
		}

		public void BindDesign (IDesign design, int animationOffset = 0)
		{
			this.design = design;
			Render (animationOffset);
		}

		public void ShowPreview ()
		{
			designPanelView.ShowPreview (design);
		}

		public void ActivateDesign ()
		{
			if (productManager.IsProductActivable (design)) {
				// The primary flag picks which active-design slot the manager updates.
				if (isPrimaryDesign) {
					designManager.ActivateDesign (design);
				} else {
					designManager.ActivateSecondaryDesign (design);
				}
			}
		}

		public void BuyDesign ()
		{
			designPanelView.BuyDesign (design);
		}

		public void Render (int animationOffset = 0)
		{
			ResolveShowButtons ();
			RenderBackground ();
			RenderTitle ();

			// Staggers the fade-in with a delay of 200 plus 75 per offset. The fourth tile (offset
			// 3) waits 425; a plain Render uses offset 0 and waits 200.
			MyTimer.setTimeout (() => {
				TweenAlpha.Begin (gameObject, 0.4f, 1f, 0f);
			}, (200 + (animationOffset * 75)));
		}

		private void RenderTitle ()
		{
			title.text = GetTitle ();
		}

		private void HideAllButtons ()
		{
			MySprite.Deactivate (buyButton.gameObject);
			MySprite.Deactivate (useButton.gameObject);
			MySprite.Deactivate (vipButton.gameObject);
			MySprite.Deactivate (selectedButton.gameObject);
		}

		private void ShowBuyButton ()
		{
			MySprite.Activate (buyButton.gameObject);
			coinAmountLabel.text = design.Cost ().ToString ();
		}

		private void ShowUseButton ()
		{
			MySprite.Activate (useButton.gameObject);
		}

		private void ShowVipButton ()
		{
			MySprite.Activate (vipButton.gameObject);
		}

		private void ShowSelectedButton ()
		{
			MySprite.Activate (selectedButton.gameObject);
		}

		private string GetTitle ()
		{
			return Trans.TransDesign (design);
		}

		private void RenderBackground ()
		{
			// Primary and secondary designs use different sprite prefixes; a secondary design
			// named X maps to store-secondarydesign-X.
			var prefix = isPrimaryDesign ? SPRITE_PREFIX : SECONDARY_SPRITE_PREFIX;

			var spriteName = prefix + design.Name;
			designImage.atlas = FindAtlas (spriteName);
			designImage.spriteName = spriteName;
		}
			
		/// <summary>
		/// Searches the list the panel handed over, which is the panel's own instance, so atlases
		/// the panel adds later are seen here. It returns the first atlas containing the sprite, or
		/// null.
		/// </summary>
		private UIAtlas FindAtlas (string spriteName)
		{
			foreach (var atlas in storeAtlas) {
				if (atlas.GetListOfSprites ().Contains (spriteName)) {
					return atlas;
				}
			}
			return null;
		}

		private void ResolveShowButtons ()
		{
			// Compares against the active design of the matching slot; the button priority after
			// that is the same as in the preview.
			var activeDesign = isPrimaryDesign ? designManager.GetActiveDesign () : designManager.GetActiveSecondaryDesign ();

			HideAllButtons ();

			if (activeDesign == design) {
				ShowSelectedButton ();
			} else if (session.Player.IsPremium ()) {
				ShowUseButton ();
			} else if (design.IsVipProduct () && session.Player.IsVip ()) {
				ShowUseButton ();
			} else if (design.IsVipProduct () && !session.Player.IsVip ()) {
				ShowVipButton ();
			} else if (design.IsFree ()) {
				ShowUseButton ();
			} else if (!design.IsFree () && design.IsBuyed ()) {
				ShowUseButton ();
			} else {
				ShowBuyButton ();
			}
		}
	}
}
