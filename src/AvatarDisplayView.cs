/*
 * Assembles a full avatar from per-category AvatarComponentView children plus an optional
 * background view, and answers their sprite-to-atlas lookups. After Init, binding or refreshing an
 * avatar runs Render. Render binds every category to its avatar component, collects the categories
 * that the bound products declare incompatible, and hides their views. Atlas lookups use a map
 * from sprite name to atlas, built on demand from the eight configured atlases. componentsMap is
 * filled while binding and lets HasCustomColor and the incompatibility pass find a view by
 * category name, so both rely on an earlier bind.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;


namespace CoreNS
{
	public class AvatarDisplayView : EventView
	{
		public const string ATLAS_0 = "avatar-0";

		public const string ATLAS_1 = "new-avatar-1";

		public const string ATLAS_2 = "new-avatar-2";

		public const string ATLAS_3 = "new-avatar-3";

		public const string ATLAS_4 = "new-avatar-4";

		public const string ATLAS_5 = "new-avatar-5";

		public const string ATLAS_6 = "new-avatar-6-ref";

		public const string ATLAS_7 = "new-avatar-7";

		public AvatarComponentView headItem;

		public AvatarComponentView noseItem;

		public AvatarComponentView mouthItem;

		public AvatarComponentView topHairItem;

		public AvatarComponentView bottomHairItem;

		public AvatarComponentView glassesItem;

		public AvatarComponentView earringsItem;

		public AvatarComponentView miscelaneousItem;

		public AvatarComponentView bodyItem;

		public AvatarComponentView baseClothesItem;

		public AvatarComponentView topClothesItem;

		public AvatarComponentView earsItem;

		public AvatarComponentView leftEyebrowsItem;

		public AvatarComponentView rightEyebrowsItem;

		public AvatarComponentView leftEyesItem;

		public AvatarComponentView rightEyesItem;

		public AvatarComponentView neckPieceItem;

		public AvatarComponentView headPieceItem;

		public AvatarComponentView beardItem;

		public AvatarComponentView moustacheItem;

		public AvatarComponentView foreheadItem;

		public AvatarComponentView checkbonesItem;

		public AvatarComponentView mouthFeaturesItem;

		public AvatarComponentView eyeFeaturesItem;

		public AvatarBackgroundView background;

		/// <summary>
		/// Must hold at least eight atlases, because InitializeAtlasMap reads indices 0 to 7.
		/// </summary>
		public List<UIAtlas> atlas;

		public IAvatar avatar;

		/// <summary>
		/// When set, the timer scheduled by each Render ends in a call to RemoveAtlasInstances.
		/// </summary>
		public bool IsTemporallyAvatar;

		private bool firstBind;
		
		private UIWidget widget;

		/// <summary>
		/// Maps a sprite name to the atlas that holds it; filled once by InitializeAtlasMap and
		/// never cleared in this class.
		/// </summary>
		private Dictionary<string, UIAtlas> spriteToAtlasMap = new Dictionary<string, UIAtlas> ();
		
		/// <summary>
		/// Maps a category type to the view bound for it; the first view bound for a type keeps the
		/// entry.
		/// </summary>
		public Dictionary<string, AvatarComponentView> componentsMap = new Dictionary<string, AvatarComponentView> ();

		/// <summary>
		/// Categories to hide, rebuilt on every Render.
		/// </summary>
		public HashSet<string> incompatibleCategories = new HashSet<string>();

		private Dictionary<string, UIAtlas> atlasMap = new Dictionary<string, UIAtlas>();

		/// <summary>
		/// Id of the pending timer from the last Render, or -1 before any; Render clears it before
		/// scheduling a new one.
		/// </summary>
		private int RemoveAtlasTimerId = -1;

		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set; }

		public AvatarDisplayView ()
		{
		}

		public void Init() {
			// The widget is optional; without it, Show and Hide do nothing.
			this.widget = GetComponent<UIWidget>();
			this.InitializeAtlasMap();
		}

		public bool ExistSprite(string spriteName) {
			return spriteToAtlasMap.ContainsKey(spriteName);
		}

		public void BindAvatar(IAvatar _avatar) {
			this.avatar = _avatar;

			this.Render();
		}		

		public void Show() {
			if(null != this.widget) {
				this.widget.alpha = 1;
			}
		}

		public void Hide() {	
			if(null != this.widget) {
				this.widget.alpha = 0;
			}
		}

		public UIAtlas FindAtlas (string spriteName)
		{
			// Builds the map on first use, so a lookup does not depend on Init having run.
			this.InitializeAtlasMap();
			if (!spriteToAtlasMap.ContainsKey(spriteName)) {
				return null;
			}
			return spriteToAtlasMap [spriteName];
		}

		public void Refresh(IAvatar avatar) {
			// Reference comparison: updates for any other avatar object are ignored, even if its
			// content is equal.
			if(avatar != this.avatar) {
				return;
			}
			this.Render();
		}

		public bool HasCustomColor(IAvatarItem avatarItem) {
			// Backgrounds always count as custom-colored. Any other type needs a view in
			// componentsMap, which exists only after BindItems has bound that type; otherwise the
			// dictionary lookup throws.
			if (avatarItem.Type == "background") {
				return true;
			}

			AvatarComponentView componentView = this.FindAvatarComponentView(avatarItem.Type);
			return componentView.HasCustomColorLayer();
		}

		//*************************************//
		//              PRIVATE                //
		//*************************************//

		private void InitializeAtlasMap() {
			// An empty map is the signal to build, so this runs once unless no atlas holds any
			// sprite.
			if(this.spriteToAtlasMap.Count == 0) {
				
				UIAtlas atlas0 = this.atlas[0];
				UIAtlas atlas1 = this.atlas[1];
				UIAtlas atlas2 = this.atlas[2];
				UIAtlas atlas3 = this.atlas[3];
				UIAtlas atlas4 = this.atlas[4];
				UIAtlas atlas5 = this.atlas[5];
				UIAtlas atlas6 = this.atlas[6];
				UIAtlas atlas7 = this.atlas[7];
				
				//Mapeo de los sprites con sus correspondientes atlas
				foreach(string spriteName in atlas0.GetListOfSprites()) {
					// Atlases are scanned in list order and an existing key is never replaced, so
					// a sprite name found in both atlas 1 and atlas 4 resolves to atlas 1.
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas0);
					}
				}
				
				foreach(string spriteName in atlas1.GetListOfSprites()) {
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas1);
					}
				}
				foreach(string spriteName in atlas2.GetListOfSprites()) {
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas2);
					}
				}
				foreach(string spriteName in atlas3.GetListOfSprites()) {
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas3);
					}
				}
				foreach(string spriteName in atlas4.GetListOfSprites()) {
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas4);
					}
				}
				foreach(string spriteName in atlas5.GetListOfSprites()) {
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas5);
					}
				}
				foreach(string spriteName in atlas6.GetListOfSprites()) {
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas6);
					}
				}
				foreach(string spriteName in atlas7.GetListOfSprites()) {
					if(!spriteToAtlasMap.ContainsKey(spriteName)) {
						spriteToAtlasMap.Add(spriteName, atlas7);
					}
				}
			}
		}

		private void Render ()
		{
			if(avatar == null) {
				return;
			}

			// Clearing the previous timer leaves only the most recent Render's timer pending.
			MyTimer.clearTimeout(RemoveAtlasTimerId);

			incompatibleCategories.Clear();
			// Binding must come before hiding, because each component's Render re-enables its
			// layers and would undo an earlier hide.
			this.BindItems();
			this.HideIncompatibleCategories();
			// The values 3000 and true go straight to MyTimer.setTimeout; the returned id is kept
			// so the next Render can clear it.
			RemoveAtlasTimerId = MyTimer.setTimeout(this.RemoveAtlasIntancesWhenTemporally, 3000, true);
		}

		public void RemoveAtlasInstances() {
		}

		private void RemoveAtlasIntancesWhenTemporally() {
			if(this.IsTemporallyAvatar) {
				this.RemoveAtlasInstances();
			}
		}

		private void BindItems() {
			// An exception from any binding skips all remaining categories and the background, and
			// is swallowed.
			try {
				this.BindItem(this.headItem, this.avatar, this.avatar.Head);
				this.BindItem(this.noseItem, this.avatar, this.avatar.Nose);
				this.BindItem(this.mouthItem, this.avatar, this.avatar.Mouth);
				// Hair feeds both hair views, as eyebrows and eyes feed their left and right
				// views. componentsMap keeps the first view of each pair, so hiding that category
				// by name hides only topHairItem, leftEyebrowsItem or leftEyesItem.
				this.BindItem(this.topHairItem, this.avatar, this.avatar.Hair);
				this.BindItem(this.bottomHairItem, this.avatar, this.avatar.Hair);
				this.BindItem(this.glassesItem, this.avatar, this.avatar.Glasses);
				this.BindItem(this.earringsItem, this.avatar, this.avatar.Earrings);
				this.BindItem(this.miscelaneousItem, this.avatar, this.avatar.Miscelaneous);
				this.BindItem(this.bodyItem, this.avatar, this.avatar.Body);
				this.BindItem(this.baseClothesItem, this.avatar, this.avatar.Clothes);
				this.BindItem(this.topClothesItem, this.avatar, this.avatar.TopClothes);
				this.BindItem(this.earsItem, this.avatar, this.avatar.Ears);
				this.BindItem(this.leftEyebrowsItem, this.avatar, this.avatar.EyesBrows);
				this.BindItem(this.rightEyebrowsItem, this.avatar, this.avatar.EyesBrows);
				this.BindItem(this.leftEyesItem, this.avatar, this.avatar.Eyes);
				this.BindItem(this.rightEyesItem, this.avatar, this.avatar.Eyes);
				this.BindItem(this.neckPieceItem, this.avatar, this.avatar.Neckpiece);
				this.BindItem(this.headPieceItem, this.avatar, this.avatar.HeadPiece);
				this.BindItem(this.beardItem, this.avatar, this.avatar.Beard);
				this.BindItem(this.moustacheItem, this.avatar, this.avatar.Moustache);
				this.BindItem(this.foreheadItem, this.avatar, this.avatar.Forehead);
				this.BindItem(this.checkbonesItem, this.avatar, this.avatar.Cheekbones);
				this.BindItem(this.mouthFeaturesItem, this.avatar, this.avatar.MouthFeatures);
				this.BindItem(this.eyeFeaturesItem, this.avatar, this.avatar.EyeFeatures);
				if(null != background) {
					this.background.Bind(this.avatar, this.avatar.Background);
				}
			}
			catch {
				return;
			}
		}
		
		private void BindItem (AvatarComponentView componentView, IAvatar avatar, IAvatarComponent avatarItem)
		{
			if(!componentsMap.ContainsKey(avatarItem.Type)) {
				componentsMap.Add(avatarItem.Type, componentView);
			}
			// The view is bound even when its type is already registered under another view.
			componentView.Bind (avatar, avatarItem, this);
			this.RegisterIncompatibleCategories(avatarItem);
		}
		
		private void RegisterIncompatibleCategories(IAvatarComponent avatarItem) {
			if(avatarItem == null) {
				return;
			}
			// Incompatible categories come from the configured product for this item's type and
			// id; an unknown product adds none.
			IAvatarProduct product = this.avatarConfiguration.GetComponent(avatarItem.Type, avatarItem.Id);
			if(product == null) {
				return;
			}
			product.GetIncompatibleCategories().ForEach(delegate(string category) {
				this.incompatibleCategories.Add(category);
			});
		}
		
		private void HideIncompatibleCategories() {
			foreach(string categoryName in incompatibleCategories) {
				// Each incompatible category must already be a key in componentsMap. Otherwise the
				// lookup throws out of Render before the new timer is scheduled.
				AvatarComponentView componentView = this.FindAvatarComponentView(categoryName);
				componentView.Hide();
			}
		}
		
		private AvatarComponentView FindAvatarComponentView(string categoryName) {
			return this.componentsMap[categoryName];
		}
	}
}
