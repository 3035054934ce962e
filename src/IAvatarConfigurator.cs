/*
 * Edits a bound avatar. BindAvatar supplies it, the change methods mirror those on IAvatar, and
 * SaveAvatar, RestoreAvatar and HasAvatarChanged manage the edit.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IAvatarConfigurator {
		AvatarConfigurationBase avatarConfiguration {get;}
		/// <summary>
		/// Takes an IAvatarProxy, which also exposes an AvatarDto.
		/// </summary>
		void BindAvatar(IAvatarProxy avatar);
		void RestoreAvatar();
		IAvatar GetAvatar();
		/// <summary>
		/// Reports its outcome as a bool.
		/// </summary>
		bool SaveAvatar();
		bool HasAvatarChanged();

		void ChangeColorSkin(IAvatarColor color);
		void ChangeColorHair(IAvatarColor color);
		void ChangeCompoment(IAvatarComponent avatarComponent);
		void ChangeComponentColor(IAvatarComponent avatarComponent,IAvatarColor color);
		void ChangeComponentOffsetX(IAvatarComponent avatarComponent,int offsetX);
		void ChangeComponentOffsetY(IAvatarComponent avatarComponent,int offsetY);

		bool IsCategoryManadatory(string categoryName);
		List<IAvatarProduct> GetNewActiveProducts();
		/// <summary>
		/// Takes any IAvatarItem, so both avatar components and avatar products can be passed.
		/// </summary>
		void RestoreComponent(IAvatarItem avatarItem);

	}
}
