/*
 * Full-size preview of one design in the shop, showing its image, title, the games it applies to
 * and one action button. The owning panel sets designPanelView and later calls BindDesign, which
 * renders and fades the preview in; Hide fades it out. Init must run first because it creates the
 * icon list and hides the template icon. Buy requests go back to the panel, while activation goes
 * straight to the design manager.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;

namespace CoreNS
{
	public class DesignItemPreviewView : EventView
	{

		public UISprite designImage;
		public UIButton buyButton;
		public UIButton useButton;
		public UIButton selectedButton;
		public UIButton vipButton;
		public UILabel title;
		public UILabel coinAmountLabel;
		public DesignGameIconView gameIconReference;
		public UIGrid iconsGrid;

		private List<DesignGameIconView> gameIcons;
		private IDesign design;
		private const float HIDE_POSITION = -675f;

		private const string SPRITE_PREFIX = "store-preview-";

		[Inject]
		public ISession session { get; set;	}

		[Inject]
		public IDesignManager designManager { get; set; }

		[Inject]
		public IProductManager productManager { get; set; }

		[Inject]
		public AssetContainer assetsContainer { get; set; }

		public DesignPanelView designPanelView { get; set; }

		public void Init ()
		{
			gameIcons = new List<DesignGameIconView> ();
			// A zero-duration fade to zero alpha makes the preview start invisible without
			// animating.
			FastHide ();
			MySprite.Deactivate (gameIconReference.gameObject);
		}

		public void BindDesign (IDesign design)
		{
			this.design = design;
			Render ();
			Show ();
		}

		private void Show ()
		{
			// Moves the view to y = 0 before the half-second fade to full alpha.
			MySprite.setY (gameObject, 0f);
			MySprite.TweenAlphaAni (gameObject, 1f, 0.5f);
		}

		public void Hide ()
		{
			MySprite.TweenAlphaAni (gameObject, 0f, 0.5f);
		}

		public void FastHide ()
		{
			MySprite.TweenAlphaAni (gameObject, 0f, 0f);
		}

		public void ActivateDesign ()
		{
			// Does nothing when the product manager reports the design as not activable.
			if (productManager.IsProductActivable (design)) {
				designManager.ActivateDesign (design);
			}
		}

		public void BuyDesign ()
		{
			designPanelView.BuyDesign (design);
		}

		public void Render ()
		{
			// The panel's Refresh can reach this before any design is bound; it then returns
			// without touching the view.
			if (design == null) {
				return;
			}

			ResolveShowButtons ();
			RenderBackground ();
			RenderTitle ();
			RenderGameIcon ();
		}

		private void RenderGameIcon ()
		{
			// Hides every pooled icon first, so a design with fewer games than the previous one
			// leaves no stale icons. For example, with 3 pooled icons and 2 games, the third stays
			// hidden.
			gameIcons.ForEach ((icon) => {
				MySprite.Deactivate (icon.gameObject);
			});

			for (var i = 0; i < design.Games.Count; i++) {
				GetGameIconView (i).BindGame (design.Games [i]);
				MySprite.Activate (GetGameIconView (i).gameObject);
			}

			// Lays the grid out again after the set of active icons has changed.
			iconsGrid.Reposition ();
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

		/// <summary>
		/// Returns the first of the panel's loaded store atlases that contains the sprite, or null
		/// if none does, so it depends on the panel having finished loading atlases.
		/// </summary>
		private UIAtlas FindAtlas (string spriteName)
		{
			foreach (var atlas in designPanelView.storeAtlas) {
				if (atlas.GetListOfSprites ().Contains (spriteName)) {
					return atlas;
				}
			}
			return null;
		}

		private string GetTitle ()
		{
			return Trans.TransDesign (design);
		}

		private void RenderBackground ()
		{
			var spriteName = SPRITE_PREFIX + design.Name;
			designImage.atlas = FindAtlas (spriteName);
			designImage.spriteName = spriteName;
		}

		/// <summary>
		/// Exactly one button ends up visible, and the checks run in priority order. The active
		/// design shows Selected. A premium player gets Use for anything. A VIP design shows Use to
		/// VIP players and the VIP button to others. A free or already bought design shows Use. Any
		/// other design shows Buy with its cost.
		/// </summary>
		private void ResolveShowButtons ()
		{
			HideAllButtons ();

			if (designManager.GetActiveDesign() == design) {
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

		/// <summary>
		/// Reuses pooled icons by index. When the index reaches the pool size, it clones the hidden
		/// template under the same parent, names it by position, sets its scale, activates it and
		/// adds it to the pool. For example, index 2 with 2 pooled icons creates Game Icon 2.
		/// </summary>
		private DesignGameIconView GetGameIconView (int index)
		{
			if (index < gameIcons.Count) {
				return gameIcons [index];
			} else {
				var referenceGameObject = gameIconReference.gameObject;
				var designGameObject = UnityEngine.Object.Instantiate (referenceGameObject);
				designGameObject.name = "Game Icon " + gameIcons.Count;
				designGameObject.transform.parent = referenceGameObject.transform.parent;
				MySprite.setScaleXY (designGameObject, 1f, 1f, -1f);

				MySprite.Activate (designGameObject);

				gameIcons.Add (designGameObject.GetComponent<DesignGameIconView> ());

				return gameIcons [gameIcons.Count - 1];
			}
		}
	}
}
