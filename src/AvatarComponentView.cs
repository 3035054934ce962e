/*
 * Draws one avatar component as up to four layered sprites, A to D. Each layer is found by a
 * generated sprite name and an atlas lookup that goes to the owning AvatarDisplayView. Bind stores
 * the avatar, the component and that display view, then calls Render. Render hides every layer and
 * redraws each one that has a sprite: A takes the skin color, B the component color or a
 * configured default, D the hair color, and C is left untinted. Every layer gets the same offset,
 * built from a sex-dependent base height plus the component's own offset. Until Bind has supplied
 * an avatar and a component, Render only hides the layers.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarComponentView : EventView
	{
		/// <summary>
		/// Base y offsets chosen by GetOffset: WOMAN_Y_OFFSET for categories in the woman offset
		/// list on a woman avatar, DEFAULT_Y_OFFSET otherwise.
		/// </summary>
		private float DEFAULT_Y_OFFSET;

		private float WOMAN_Y_OFFSET;

		public UISprite A;

		public UISprite B;

		public UISprite C;

		public UISprite D;

		/// <summary>
		/// Prefix passed to the sprite name generator together with the item and the layer letter.
		/// </summary>
		public string prefix;

		/// <summary>
		/// When true, the component's horizontal offset is subtracted instead of added, which
		/// mirrors it.
		/// </summary>
		public bool invertHorizontalOffset = false;
		
		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set; }
		
		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		private IAvatarComponent item;
		private IAvatar avatar;

		private List<string> womanOffsetCategories;
		/// <summary>
		/// Reused by every GetOffset call; Vector2 is a struct, so callers receive a copy.
		/// </summary>
		private Vector2 offset = new Vector2();

		private AvatarSpriteNameGenerator spriteNameGenerator = new AvatarSpriteNameGenerator();
		private AvatarColorConfiguration colorConfiguration;
		/// <summary>
		/// Owning display view, set by Bind; FindAtlas forwards every lookup to it.
		/// </summary>
		private AvatarDisplayView avatarDisplay;

		public AvatarComponentView ()
		{
		}

		public void Bind (IAvatar _avatar, IAvatarComponent _item, AvatarDisplayView avatarDisplay)
		{
			this.avatar = _avatar;
			this.item = _item;
			this.avatarDisplay = avatarDisplay;
			this.Render ();
		}

		public void Render ()
		{
			// Hiding first keeps a layer with a missing sprite hidden, because each RenderX
			// enables only a layer it finds an atlas for.
			this.Hide();

			if (avatar == null || item == null || item.Id == null)
				return;
			
			bool isRenderA = RenderA ();
			bool isRenderB = RenderB ();
			bool isRenderC = RenderC ();
			bool isRenderD = RenderD ();

			// The mip-map bias on the atlas textures of all four layers is set in a callback
			// handed to MyTimer.Defer rather than inline. Each layer, atlas and texture is
			// null-checked because any of them may be absent.
			MyTimer.Defer( () => {
				float UNITY_UPDATED_MIP_MAP_BIAS = -0.5f;
				
				if(null != this.A && null != this.A.atlas && null != this.A.atlas.texture) {
					this.A.atlas.texture.mipMapBias = UNITY_UPDATED_MIP_MAP_BIAS;
				}
				if(null != this.B && null != this.B.atlas && null != this.B.atlas.texture) {
					this.B.atlas.texture.mipMapBias = UNITY_UPDATED_MIP_MAP_BIAS;
				}
				if(null != this.C && null != this.C.atlas && null != this.C.atlas.texture) {
					this.C.atlas.texture.mipMapBias = UNITY_UPDATED_MIP_MAP_BIAS;
				}
				if(null != this.D && null != this.D.atlas && null != this.D.atlas.texture) {
					this.D.atlas.texture.mipMapBias = UNITY_UPDATED_MIP_MAP_BIAS;
				}
			});			
		}

		public bool HasCustomColorLayer() {
			if (item == null)
				return false;
			// Checks the B layer's current atlas for this item's "b" sprite, so the answer depends
			// on the atlas RenderB last assigned.
			string layerBspriteName = spriteNameGenerator.createSpriteName (item, "b", prefix);
			return !(null == B.atlas.GetSprite(layerBspriteName));
		}

		public void Hide() {
			if (null != A) {
				A.enabled = false;
			}
			
			if (null != B) {
				B.enabled = false;
			}
			
			if (null != C) {
				C.enabled = false;
			}
			if (null != D) {
				D.enabled = false;
			}
		}

		public void ClearAtlas() {
			if (null != A) {
				A.atlas = null;
			}
			if (null != B) {
				B.atlas = null;
			}
			if (null != C) {
				C.atlas = null;
			}
			if (null != D) {
				D.atlas = null;
			}
		}

		/******************************************/
		/*                PRIVATES                */
		/******************************************/

		private bool RenderA ()
		{
			bool visible = true;
			if (null == A)
				return false;
			string spriteName = spriteNameGenerator.createSpriteName (item, "a", prefix);
			UIAtlas atlas = this.FindAtlas (spriteName);
			if (atlas == null) {
				A.enabled = false;
				visible = false;
			} else {
				A.enabled = true;
				A.atlas = atlas;
				A.spriteName = spriteName;
				A.color = avatar.ColorSkin.GetUnityColor ();
			}
			// Position is set whether or not a sprite was found.
			MySprite.setXY (A.gameObject, this.GetOffset ());
			return visible;
		}

		private bool RenderB ()
		{
			bool visible = true;
			if (null == B)
				return false;
			string spriteName = spriteNameGenerator.createSpriteName (item, "b", prefix);
			UIAtlas atlas = this.FindAtlas (spriteName);
			if (atlas == null) {
				B.enabled = false;
				visible = false;
			} else {
				B.enabled = true;
				B.atlas = atlas;
				B.spriteName = spriteName;

				// Without an item color, B uses the first color configured for the color type that
				// AvatarColorConfiguration maps this item type to.
				if(item.Color == null) {
					string itemTypeColor = this.ColorConfiguration().ColorTypeMap[item.Type];
					B.color = this.avatarConfiguration.GetColors(itemTypeColor)[0].GetUnityColor ();
				}
				else {
					B.color = item.Color.GetUnityColor ();
				}
			}
			MySprite.setXY (B.gameObject, this.GetOffset ());
			return visible;
		}

		private bool RenderC ()
		{
			bool visible = true;
			if (null == C)
				return false;
			string spriteName = spriteNameGenerator.createSpriteName (item, "c", prefix);
			UIAtlas atlas = this.FindAtlas (spriteName);
			if (atlas == null) {
				C.enabled = false;
				visible = false;
			} else {
				C.enabled = true;
				C.atlas = atlas;
				C.spriteName = spriteName;
			}
			MySprite.setXY (C.gameObject, this.GetOffset ());
			return visible;
		}

		private bool RenderD ()
		{
			bool visible = true;
			if (null == D)
				return false;
			string spriteName = spriteNameGenerator.createSpriteName (item, "d", prefix);
			UIAtlas atlas = this.FindAtlas (spriteName);
			if (atlas == null) {
				D.enabled = false;
				visible = false;
			} else {
				D.enabled = true;
				D.atlas = atlas;
				D.spriteName = spriteName;
				// Layer D takes the avatar's hair color, while layer C keeps whatever color its
				// sprite already has.
				D.color = avatar.ColorHair.GetUnityColor ();
			}
			MySprite.setXY (D.gameObject, this.GetOffset ());
			return visible;
		}

		private UIAtlas FindAtlas (string spriteName)
		{
			return this.avatarDisplay.FindAtlas (spriteName);
		}

		private Vector2 GetOffset ()
		{
			// Example: a "hair" item on a woman avatar starts at (0, WOMAN_Y_OFFSET); a "body"
			// item starts at (0, DEFAULT_Y_OFFSET) whatever the sex.
			if(GetMapWomanOffsetCategories().Contains(item.Type) && avatar.Sex.IsWoman()) {
				offset.Set(0, WOMAN_Y_OFFSET);
			}
			else {
				offset.Set(0, DEFAULT_Y_OFFSET);
			}

			// Example: an item offset of (5, 2) with invertHorizontalOffset true turns (0, Y) into
			// (-5, Y + 2); with it false, into (5, Y + 2).
			if(null != item.Offset) {
				if(this.invertHorizontalOffset) {
					offset.x -= (float)this.item.Offset.x;
				}
				else {
					offset.x += (float)this.item.Offset.x;
				}
				offset.y += (float)this.item.Offset.y;
			}

			return offset;
		}

		private List<string> GetMapWomanOffsetCategories() {
			// Built lazily once; these fifteen categories get the woman base offset.
			if(null == womanOffsetCategories) {
				womanOffsetCategories = new List<string>();			
				womanOffsetCategories.Add("headpiece");
				womanOffsetCategories.Add("earrings");
				womanOffsetCategories.Add("glasses");
				womanOffsetCategories.Add("hair");
				womanOffsetCategories.Add("mouth");
				womanOffsetCategories.Add("eyes");
				womanOffsetCategories.Add("nose");
				womanOffsetCategories.Add("forehead");
				womanOffsetCategories.Add("cheekbones");
				womanOffsetCategories.Add("mouthfeature");
				womanOffsetCategories.Add("eyefeature");
				womanOffsetCategories.Add("eyebrows");
				womanOffsetCategories.Add("neckpiece");
				womanOffsetCategories.Add("ears");
				womanOffsetCategories.Add("head");
			}
			return womanOffsetCategories;
		}

		private AvatarColorConfiguration ColorConfiguration() {
			// Created on first use and kept for later B layer color lookups.
			if(null == colorConfiguration) {
				colorConfiguration = new AvatarColorConfiguration();
			}
			return colorConfiguration;
		}
	}
}
