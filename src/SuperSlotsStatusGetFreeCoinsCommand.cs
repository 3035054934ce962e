/*
 * Reads the free-coin amount under key "a" and writes it into the manager's user status, then
 * reports it to SlotsManager as a SlotFreeCoinsResult. The status is updated before the result is
 * added.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class SuperSlotsStatusGetFreeCoinsCommand : RawCommand
	{
		[Inject]
		public SlotsManager slotsManager { get; set; }

		public override void Run ()
		{
			IExtensionResponse response = (IExtensionResponse)evt.data;
			ISFSObject data = response.data;

			int freeCoins = data.GetInt ("a");

			slotsManager.UserStatus.UpdateFreeCoins (new Coin(freeCoins));
			slotsManager.AddFreeCoinsResult (new SlotFreeCoinsResult(freeCoins));
		}
	}
}
