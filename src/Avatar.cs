/*
 * Holds one avatar's state: skin and hair colors, a sex, and a list of typed components that are
 * looked up by their type string. Every named getter and GetComponent goes through findComponent.
 * findComponent returns a placeholder with a null id when the type is absent, so these getters
 * never return null. ChangeComponent replaces the first entry of the given type or appends a new
 * one. The per-component color and offset changes act on the component object passed in, not on a
 * lookup in the list.
 */
using System;using System.Collections.Generic;using UnityEngine;using System.Collections;using strange.extensions.context.api;using strange.extensions.dispatcher.api;namespace CoreNS {
	
	public class Avatar : IAvatar {

		/// <summary>
		/// This is the caller's list, held by reference and returned as-is by GetComponents, so
		/// edits made through either side show up in the other.
		/// </summary>
		private List<IAvatarComponent> components;
		private IAvatarColor colorSkin = null;
		private IAvatarColor colorHair = null;
		private ISex sex = null;
		
		public Avatar (List<IAvatarComponent> components, IAvatarColor colorSkin, IAvatarColor colorHair, ISex sex) {
			this.components = components;
			this.colorSkin = colorSkin;
			this.colorHair = colorHair;
			this.sex = sex;
		}
		
		#region IAvatar implementation
		
		public IAvatarColor ColorSkin { get { return colorSkin; } }
		
		public IAvatarColor ColorHair { get { return colorHair; } }
		
		public ISex Sex { get { return sex; } }
		
		public IAvatarComponent Hair { get { return findComponent("hair"); } }
		public IAvatarComponent Eyes { get { return findComponent("eyes"); } }
		public IAvatarComponent EyesBrows { get { return findComponent("eyebrows"); } }
		public IAvatarComponent Nose { get { return findComponent("nose"); } }
		public IAvatarComponent Mouth { get { return findComponent("mouth"); } }
		public IAvatarComponent Ears { get { return findComponent("ears"); } }
		public IAvatarComponent Forehead { get { return findComponent("forehead"); } }
		public IAvatarComponent Cheekbones { get { return findComponent("cheekbones"); } }
		public IAvatarComponent MouthFeatures { get { return findComponent("mouthfeature"); } }
		public IAvatarComponent EyeFeatures { get { return findComponent("eyefeature"); } }
		public IAvatarComponent Beard { get { return findComponent("beard"); } }
		public IAvatarComponent Moustache { get { return findComponent("moustache"); } }
		public IAvatarComponent Clothes { get { return findComponent("baseclothes"); } }
		public IAvatarComponent TopClothes { get { return findComponent("topclothes"); } }
		public IAvatarComponent Neckpiece { get { return findComponent("neckpiece"); } }
		public IAvatarComponent HeadPiece { get { return findComponent("headpiece"); } }
		public IAvatarComponent Glasses { get { return findComponent("glasses"); } }
		public IAvatarComponent Earrings { get { return findComponent("earrings"); } }
		public IAvatarComponent Miscelaneous { get { return findComponent("misc"); } }
		
		public IAvatarComponent Head { get { return findComponent("head"); } }
		public IAvatarComponent Background { get { return findComponent("background"); } }

		/// <summary>
		/// Not stored in the list: a new component is built on each read from Sex, with id "1" when
		/// IsMan() is true and "2" otherwise.
		/// </summary>
		public IAvatarComponent Body { 
			get {
				if (Sex.IsMan()) {
					return new AvatarComponent("body", "1");
				}
				return new AvatarComponent("body", "2");
			} 
		}
		
		public void ChangeColorSkin(IAvatarColor color) {
			colorSkin = color;
		}
		
		public void ChangeColorHair(IAvatarColor color) {
			colorHair = color;
		}

		/// <summary>
		/// Matches on Type using Equals. A match is overwritten in place by a new AvatarComponent
		/// built from the argument's type, id, color and offset, which keeps list order. With no
		/// match, the argument instance itself is appended. Example: with a "hair" entry present,
		/// passing ("hair", "18") replaces that entry rather than adding a second one.
		/// </summary>
		public void ChangeComponent(IAvatarComponent avatarComponent) {
			int existingComponentIndex = components.FindIndex(delegate(IAvatarComponent componentNode) {
				return componentNode.Type.Equals(avatarComponent.Type);
			});
			if (existingComponentIndex != -1) {
				components[existingComponentIndex] = new AvatarComponent(avatarComponent.Type, avatarComponent.Id, avatarComponent.Color, avatarComponent.Offset);
			} else {
				components.Add(avatarComponent);
			}
		}
		
		/// <summary>
		/// Changes only the given object; the stored entry is affected only when that object is the
		/// one held in the list, such as one returned by GetComponent.
		/// </summary>
		public void ChangeComponentColor(IAvatarComponent avatarComponent, IAvatarColor color) {
			avatarComponent.ChangeColor(color);
		}
		
		public void ChangeComponentOffsetX(IAvatarComponent avatarComponent, int offsetX) {
			avatarComponent.ChangeOffsetX(offsetX);
		}

		public void ChangeComponentOffsetY(IAvatarComponent avatarComponent, int offsetY) {
			avatarComponent.ChangeOffsetY(offsetY);
		}

		public List<IAvatarComponent> GetComponents() {
			return components;
		}

		public IAvatarComponent GetComponent(string type) {
			return findComponent(type);
		}

		/// <summary>
		/// findComponent never yields null, so for an absent type the placeholder's null Id is
		/// compared, giving true only when id is null.
		/// </summary>
		public bool IsComponentActived(string type, string id) {
			IAvatarComponent avatarComponent = findComponent(type);
			if (avatarComponent == null) {
				return false;
			}
			return avatarComponent.Id == id;
		}

		#endregion

		#region Private methods
		
		/// <summary>
		/// Returns the first entry whose Type equals componentType, so every stored entry needs a
		/// non-null Type or Equals throws. If no entry matches, a new AvatarComponent with that
		/// type and a null id is returned but not added to the list.
		/// </summary>
		private IAvatarComponent findComponent (string componentType) {
			IAvatarComponent avatarComponent = components.Find(delegate(IAvatarComponent componentNode) {
				return componentNode.Type.Equals(componentType);
			});
			if (avatarComponent == null) {
				avatarComponent = new AvatarComponent(componentType, default(string));
			}
			return avatarComponent;
		}

		#endregion

	}
}
