/*
 * Drives avatar editing with two copies. originalAvatar is the avatar last bound or saved;
 * configAvatar is a serialized clone of it that every Change method edits. Each edit raises the
 * changed flag and dispatches AVATAR_UPDATED with configAvatar. SaveAvatar validates the working
 * copy against the session player and, on success, makes it the new original and clones it again.
 * RestoreAvatar clones the original again to drop edits. Component changes also resolve category
 * conflicts using the configuration's mandatory flags and incompatibility lists.
 */
using System;using System.Collections;using System.Collections.Generic;using strange.extensions.dispatcher.api;

namespace CoreNS {
	public class AvatarConfigurator : IAvatarConfigurator {

		/// <summary>
		/// Offsets must stay strictly within ±10, so the accepted range on each axis is -9 to 9.
		/// </summary>
		private const int MAX_OFFSET_X = 10;
		private const int MAX_OFFSET_Y = 10;

		private IAvatarProxy originalAvatar;
		private IAvatarProxy configAvatar;

		/// <summary>
		/// Set by each edit and cleared whenever RegisterAvatar binds or saves an avatar.
		/// </summary>
		private bool avatarHasChanged;

		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set; }

		[Inject]
		public ISession session { get; set; }
		
		[Inject]
		public IAvatarValidator avatarValidator{ get; set; }

		[Inject]
		public IAvatarFactory avatarFactory { get; set; }
		
		[Inject(strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher {	get; set; }

		public AvatarConfigurator() {
		}

		/// <summary>
		/// Replaces both copies and notifies listeners with the fresh working copy.
		/// </summary>
		public void BindAvatar(IAvatarProxy avatar) {
			RegisterAvatar(avatar);
			DispatchUpdateAvatar ();
		}

		/// <summary>
		/// Does nothing before the first bind. Otherwise it discards edits by cloning the original
		/// again, and it also dispatches ON_AVATAR_READY.
		/// </summary>
		public void RestoreAvatar () {
			if (originalAvatar == null) {
				return;
			}
			BindAvatar (originalAvatar);
			dispatcher.Dispatch ("ON_AVATAR_READY", GetAvatar());
		}

		public IAvatar GetAvatar() {
			return configAvatar;
		}

		/// <summary>
		/// Saves the avatar.
		/// </summary>
		/// <returns><c>true</c>, if avatar was validate and saved, false otherwise.</returns>
		public bool SaveAvatar () {

			bool avatarWasSaved = true;
			
			// validate receives the session player and the working copy. On failure, the working
			// copy and the changed flag are left as they are, and only AVATAR_INVALID_SAVE is
			// sent.
			if(avatarValidator.validate(session.Player, configAvatar)) {

				// The edited copy becomes originalAvatar and configAvatar is replaced by a new
				// clone of it. Both events below therefore carry that new clone, not the instance
				// that was validated.
				RegisterAvatar(configAvatar);
					
				dispatcher.Dispatch ("AVATAR_SAVED", configAvatar);
				dispatcher.Dispatch ("ON_AVATAR_READY", GetAvatar());
			} else {
				dispatcher.Dispatch ("AVATAR_INVALID_SAVE");
				avatarWasSaved = false;
			}
			
			return avatarWasSaved;

		}

		public bool HasAvatarChanged() {
			return avatarHasChanged;
		}

		public void ChangeColorSkin(IAvatarColor color) {	
			EnableAvatarChanges();	
			configAvatar.ChangeColorSkin (color);
			DispatchUpdateAvatar ();
		}
		
		public void ChangeColorHair(IAvatarColor color) {
			EnableAvatarChanges();
			configAvatar.ChangeColorHair(color);
			DispatchUpdateAvatar ();
		}
		
		/// <summary>
		/// Conflict handling runs only when the configuration knows this (type, id) product. For a
		/// mandatory category, the non-mandatory categories the product lists as incompatible are
		/// cleared. Otherwise, each conflicting component is swapped for a compatible free product.
		/// The requested component is applied last, so it overrides any swap made to its own type.
		/// </summary>
		public void ChangeCompoment(IAvatarComponent avatarComponent) {	
			EnableAvatarChanges();
			IAvatarProduct product = avatarConfiguration.GetComponent(avatarComponent.Type, avatarComponent.Id);
			if (product != null) {
				if (IsCategoryManadatory(product.Type)) {
					RemoveIncompatibleCategories(product);
				} else {
					ChangeIncompatibleCategories(avatarComponent);
				}
			}

			GetAvatar().ChangeComponent(avatarComponent);

			DispatchUpdateAvatar();
		}

		public void ChangeComponentColor(IAvatarComponent avatarComponent, IAvatarColor color) {
			EnableAvatarChanges();
			configAvatar.ChangeComponentColor(avatarComponent, color);
			DispatchUpdateAvatar ();
		}

		/// <summary>
		/// Changes the component offset X.
		/// </summary>
		/// <param name="avatarComponent">Avatar component.</param>
		/// <param name="offsetX">Offset x.</param>
		public void ChangeComponentOffsetX(IAvatarComponent avatarComponent, int offsetX) {
			// The offset is cumulative: the stored offset.x, cast to int, plus offsetX, or offsetX
			// alone when no offset exists. Example: a stored 8 plus 1 gives 9, which is applied
			// and dispatched; a further 1 gives 10, which fails the < 10 check and leaves the
			// avatar unchanged with no event. Any exception is swallowed.
			try {
				if (configAvatar.GetComponent(avatarComponent.Type) == null) {
					return;
				}
				EnableAvatarChanges();
				int offset;
				if (configAvatar.GetComponent(avatarComponent.Type).Offset == null) {
					offset = offsetX;
				} else {
					offset = (int)configAvatar.GetComponent(avatarComponent.Type).Offset.x + offsetX;
				}
				
				if (Math.Abs(offset) < MAX_OFFSET_X) {
					configAvatar.ChangeComponentOffsetX(avatarComponent, offset);
					DispatchUpdateAvatar ();
				}
			} catch {}
		}

		/// <summary>
		/// Changes the component offset Y.
		/// </summary>
		/// <param name="avatarComponent">Avatar component.</param>
		/// <param name="offsetY">Offset y.</param>
		public void ChangeComponentOffsetY(IAvatarComponent avatarComponent, int offsetY) {
			// Follows the same cumulative rule as the X method, on the y axis with MAX_OFFSET_Y as
			// the bound.
			try {
				if (configAvatar.GetComponent(avatarComponent.Type) == null) {
					return;
				}
				EnableAvatarChanges();
				int offset;
				if (configAvatar.GetComponent(avatarComponent.Type).Offset == null) {
					offset = offsetY;
				} else {
					offset = (int)configAvatar.GetComponent(avatarComponent.Type).Offset.y + offsetY;
				}
				if (Math.Abs(offset) < MAX_OFFSET_Y) {
					configAvatar.ChangeComponentOffsetY(avatarComponent, offset);
					DispatchUpdateAvatar ();
				}
			} catch {}
		}
		
		/// <summary>
		/// Determines if is category manadatory the specified category is categoryName.
		/// </summary>
		/// <returns><c>true</c> if is category manadatory the specified categoryName; otherwise, <c>false</c>.</returns>
		/// <param name="categoryName">Category name.</param>
		public bool IsCategoryManadatory(string categoryName) {
			// Categories unknown to the configuration count as not mandatory.
			IAvatarCategory category = avatarConfiguration.FindCategory (categoryName);			
			if (category == null) {
				return false;
			}
			return category.IsMandatory ();
		}
		
		/// <summary>
		/// Gets the new active products.
		/// </summary>
		/// <returns>The new active products.</returns>
		public List<IAvatarProduct> GetNewActiveProducts() {				
			// A component counts as new when it is active and its Id differs from the original
			// avatar's component of the same type. Its product is then looked up in the
			// configuration, which yields null for an unknown (type, id).
			List<IAvatarProduct> newActiveProducts = new List<IAvatarProduct>();
			foreach (IAvatarComponent avatarComponent in GetAvatar().GetComponents()) {											
				IAvatarComponent originalAvatarComponent = originalAvatar.GetComponent(avatarComponent.Type);
				bool isNewActiveComponent = avatarComponent.IsActived() && !avatarComponent.Id.Equals(originalAvatarComponent.Id);				
				if (isNewActiveComponent) {
					newActiveProducts.Add(avatarConfiguration.GetComponent(avatarComponent.Type, avatarComponent.Id));
				}				
			}			
			return newActiveProducts;
		}
		
		/// <summary>
		/// Goes through ChangeCompoment, so restoring one item also runs conflict handling and sets
		/// the changed flag.
		/// </summary>
		public void RestoreComponent(IAvatarItem avatarItem) {
			IAvatarComponent avatarComponent = OriginalAvatar().GetComponent(avatarItem.Type);
			ChangeCompoment(avatarComponent);
		}



		#region Private methods

		private void EnableAvatarChanges() {
			avatarHasChanged = true;
		}

		private void DisableAvatarChanges() {
			avatarHasChanged = false;
		}

		private IAvatarProxy OriginalAvatar() {
			return originalAvatar;
		}

		/// <summary>
		/// The flag is cleared and the original stored before cloning. The clone is then sanitized
		/// so components unknown to the configuration are replaced or cleared before editing
		/// starts.
		/// </summary>
		private void RegisterAvatar(IAvatarProxy avatar) {
			DisableAvatarChanges();
			originalAvatar = avatar;
			configAvatar = avatarFactory.Clone(avatar);
			SanetizeAvatar (configAvatar);
		}

		private void SanetizeAvatar(IAvatar avatar) {
			avatarFactory.SanetizeAvatar (avatar);
		}

		/// <summary>
		/// Clearing means setting a component of that type with a null id; mandatory categories are
		/// left as they are.
		/// </summary>
		private void RemoveCategory(string category) {

			if (!IsCategoryManadatory(category)) {
				GetAvatar().ChangeComponent(new AvatarComponent(category, null));
			}
		}
		
		private void DispatchUpdateAvatar () {									
			dispatcher.Dispatch ("AVATAR_UPDATED", configAvatar);			
		}

		private void ChangeIncompatibleCategories(IAvatarComponent avatarComponent) {

			foreach (IAvatarComponent component in GetAvatar().GetComponents()) {
				ChangeIncompatibleComponent(avatarComponent, component);
			}
		}

		private void ChangeIncompatibleComponent(IAvatarComponent newAvatarComponent, IAvatarComponent componentToCheck) {

			// A component whose (type, id) has no product in the configuration is treated as
			// compatible and left alone.
			bool isCategoryCompatible = avatarConfiguration.GetComponent(componentToCheck.Type, componentToCheck.Id) == null || 
				avatarConfiguration.GetComponent (componentToCheck.Type, componentToCheck.Id).IsCategoryCompatible(newAvatarComponent.Type);

			if (isCategoryCompatible) {
				return;
			}

			// If no replacement qualifies, the conflicting component stays.
			IAvatarComponent firstAvailableComponent = FindFirstAvailableComponent (newAvatarComponent, componentToCheck);
			if (firstAvailableComponent != null) {
				GetAvatar().ChangeComponent(firstAvailableComponent);
			}

		}

		private IAvatarComponent FindFirstAvailableComponent(IAvatarComponent newAvatarComponent, IAvatarComponent componentToCheck) {

			// Scans the conflicting component's category by index. It returns the first product
			// that is available for the avatar's sex, free, not VIP, and compatible with the new
			// component's type.
			for (int index = 0; index < avatarConfiguration.CountComponents(componentToCheck.Type); index++) {
				IAvatarProduct avatarProduct = avatarConfiguration.GetComponent(componentToCheck.Type, index);
				bool isProductAvailableForSex = (GetAvatar().Sex.IsMan() && avatarProduct.IsManAvailable()) || 
					(GetAvatar().Sex.IsWoman() && avatarProduct.IsWomanAvailable());
				bool isProductFreeAndCategoryCompatible = avatarProduct.IsFree() && !avatarProduct.IsVipProduct() && 
					avatarProduct.IsCategoryCompatible (newAvatarComponent.Type);
				if (isProductAvailableForSex) {
					if (isProductFreeAndCategoryCompatible) {
						return new AvatarComponent (avatarProduct.Type, avatarProduct.Id);
					}
				}
			}
			return null;
		}

		private void RemoveIncompatibleCategories (IAvatarProduct product) {
			//Check current avatar products
			List<string> incompatibleCategories = product.GetIncompatibleCategories();
			// Only the categories the product lists are touched, and each is cleared unless it is
			// mandatory.
			foreach (string incompatibleCategory in incompatibleCategories) {
				RemoveCategory(incompatibleCategory);
			}
		}

		#endregion

	}
}
