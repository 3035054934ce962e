/*
 * Builds a SlotsBonusResult from a bonus exchange response and gives it to SlotsManager. The prize
 * under key "a" is wrapped in a Coin, and the prize array under "b" is copied into a list.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using strange.extensions.context.api;

namespace CoreNS
{
	public class ExchangeSuperSlotsBonusCommand : RawCommand
	{
		private const string BONUS_PRIZE_ALIAS = "a";
		private const string ALL_PRIZES_ALIAS = "b";

		[Inject]
		public SlotsManager slotsManager { get; set; }

		public override void Run ()
		{
			IExtensionResponse response = (IExtensionResponse)evt.data;
			ISFSObject data = response.data;

			int bonusPrize = data.GetInt (BONUS_PRIZE_ALIAS);
			int[] allPrizes = data.GetIntArray (ALL_PRIZES_ALIAS);

			SlotsBonusResult result = new SlotsBonusResult (new Coin (bonusPrize), new List<int>(allPrizes));

			slotsManager.AddBonusResult (result);
		}
	}
}
