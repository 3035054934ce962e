/*
 * Applies the server's checkout result. On success, a new session player is built from the
 * response's serialized player data, and most other fields are copied from the current player. The
 * new player replaces the saved one, product buy states are updated, and VALID_VIRTUAL_PURCHASE is
 * dispatched. A failed checkout only dispatches ERROR_VIRTUAL_PURCHASE.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class OnCheckoutResponseCommand : RawCommand
	{
		[Inject]
		public ISfsSerializer sfsSerializer { get; set; }

		[Inject]
		public ISerializer serializer { get; set; }

		[Inject]
		public IPlayerFactory factory { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IProductManager productManager { get; set; }


		public override void Run()
		{
			IExtensionResponse extensionResponse = (IExtensionResponse)evt.data;
			ISFSObject data = extensionResponse.data;

			CheckoutResponse checkoutResponse =
				sfsSerializer.Deserialize<CheckoutResponse>(new CheckoutResponse(), data);

			if(checkoutResponse.IsCheckoutOk())
			{
				// Login and VIP bonus state are read from the current player before it is
				// replaced. The server's player data is not used for them.
				LoginBonusInfo loginBonusInfo = new LoginBonusInfo(
					session.Player.LoginBonus,
					session.Player.VipBonus,
					session.Player.HasLoginBonus,
					session.Player.HasVipBonus
				);

				ISessionPlayer actualPlayer = session.Player;
				// Only the player DTO comes from PlayerData. Friends, a clone of the blocked list,
				// bonus info, Facebook business token, email, session token and ratings all keep
				// the client's current values.
				ISessionPlayer player = factory.CreateSessionPlayer(
					GetPlayerDto(checkoutResponse),
					actualPlayer.UserFriends,
					actualPlayer.CloneBlockedPlayers(),
					loginBonusInfo,
					actualPlayer.FacebookBusinessToken,
					actualPlayer.Email,
					actualPlayer.SessionToken,
					actualPlayer.UserRatings
				);

				session.SavePlayer(player);
				// Product states are updated after the player is saved, and both steps finish
				// before the success event is dispatched.
				productManager.UpdateProductBuyStatus(GetProducts(checkoutResponse));

				dispatcher.Dispatch(CoreEvents.VALID_VIRTUAL_PURCHASE);
			}
			else
			{
				dispatcher.Dispatch(CoreEvents.ERROR_VIRTUAL_PURCHASE);
			}
		}

		private PlayerDto GetPlayerDto(CheckoutResponse checkoutResponse)
		{
			return serializer.Deserialize<PlayerDto>(checkoutResponse.PlayerData);
		}

		private List<FamilyProductDto> GetProducts(CheckoutResponse checkoutResponse)
		{
			FamilyProductDto[] familyProductDtos = serializer.Deserialize<FamilyProductDto[]>(checkoutResponse.ProductsData);
			// ProductsData deserializes to an array, which is wrapped in the List that
			// UpdateProductBuyStatus takes.
			return new List<FamilyProductDto>(familyProductDtos);
		}
	}
}
