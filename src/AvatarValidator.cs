/*
 * Decides whether a player may use an avatar. Premium players pass outright. Otherwise each
 * component is checked against its product in the avatar family, and the first failure is logged
 * and rejects the whole avatar. Components with no id always pass.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class AvatarValidator : IAvatarValidator
	{
		public AvatarValidator ()
		{
		}
	
		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set;}

		[Inject]
		public ApplicationConfiguration appConfig { get; set;}

		public bool validate(ISessionPlayer player, IAvatar avatar){

			if (player.IsPremium()) {
				return true;
			}

			List<IAvatarComponent> components = avatar.GetComponents();
			foreach(IAvatarComponent avatarComponent in components){
			
				if (!ValidateComponent(avatarComponent, player)){
					Log.Trace("Invalid Avatar Item: "+avatarComponent.Id+" - "+avatarComponent.Type);
					return false;
				}
			}
			return true;
		}


		private bool ValidateComponent(IAvatarComponent avatarComponent, ISessionPlayer player){

			// The product is looked up before the IsActived test, so FindProduct is also called
			// with the null id of unworn components.
			IProduct storeProduct = AvatarFamily().FindProduct(avatarComponent.Type, avatarComponent.Id);

			if (!avatarComponent.IsActived()) 
			{
				return true;
			}

			// VIP items require a VIP player, and items that are not free must also have been
			// bought.
			if (storeProduct.IsVipProduct() && !player.IsVip()) 
			{
				return false;
			}

			if (!storeProduct.IsFree() && !storeProduct.IsBuyed()) 
			{
				return false;
			}

			return true;
		}

		private IFamilyProduct AvatarFamily(){
			return appConfig.ProductConfiguration.AvatarFamily();
		}

	}
}
