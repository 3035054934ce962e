/*
 * Reads a venue status response and updates the manager's existing user status in place. It then
 * passes a SlotVenueStatus, built from new user and shared status objects, to
 * SlotsManager.AddVenueStatus.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class SuperSlotsStatusCommand : RawCommand
	{
		[Inject]
		public SlotsManager slotsManager { get; set; }

		[Inject]
		public ISerializer serializer { get; set; }

		public override void Run()
		{
			IExtensionResponse response = (IExtensionResponse)evt.data;
			ISFSObject data = response.data;

			// Both dates arrive as serialized strings and go through the injected serializer.
			System.DateTime nextBonus = serializer.Deserialize<System.DateTime>(data.GetUtfString("nx"));
			System.DateTime refresh = serializer.Deserialize<System.DateTime>(data.GetUtfString("rf"));

			// The bonus is multiplied by 5, as in the spin response, and the new object receives
			// this command's dispatcher before it is shared.
			SlotsUserStatus userStatus = new SlotsUserStatus (data.GetInt("d")*5,data.GetFloat("e"),new Coin(data.GetInt("f")),data.GetUtfString("v"),nextBonus,refresh);
			userStatus.dispatcher = dispatcher;

			SlotsSharedStatus sharedStatus = new SlotsSharedStatus (data.GetInt("c"), data.GetUtfString("v"));

			SlotVenueStatus venueState = new SlotVenueStatus (userStatus, sharedStatus);


			slotsManager.UserStatus.UpdateAll(data.GetInt("d")*5, data.GetFloat("e"), new Coin(data.GetInt("f")), data.GetUtfString("v"), nextBonus, refresh);

			slotsManager.AddVenueStatus (venueState);
		}
	}
}
