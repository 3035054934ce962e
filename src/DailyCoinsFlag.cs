/*
 * Holds three independent pieces of home-screen state: whether the daily-coins panel has been
 * shown, a VIP-bonus flag, and a pending slots free-coins amount. DailyCoinsView sets and reads
 * the shown flag, and OnHomeStartCommand reads both flags to decide whether a daily bonus is still
 * pending.
 */
using System;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class DailyCoinsFlag
	{
		private bool flag = false;
		private bool vipFlag = false;

		private bool slotsFreeCoinsFlag = false;
		private int slotsFreeCoinsAmount = 0;

		public DailyCoinsFlag ()
		{ }

		public void ActiveSlotsFreeCoins(bool slotsFreeCoinsFlag, int slotsFreeCoinsAmount) {
			this.slotsFreeCoinsFlag = slotsFreeCoinsFlag;
			this.slotsFreeCoinsAmount = slotsFreeCoinsAmount;
		}

		public void DeactiveSlotsFreeCoins() {
			this.slotsFreeCoinsFlag = false;
			this.slotsFreeCoinsAmount = 0;
		}

		/// <summary>
		/// Counts as active only when the flag is set and the amount is positive; for example,
		/// ActiveSlotsFreeCoins(true, 0) still reports false.
		/// </summary>
		public Boolean IsSlotsFreeCoinsActive() {
			return slotsFreeCoinsFlag && slotsFreeCoinsAmount > 0;
		}

		public int SlotsFreeCoins() {
			return slotsFreeCoinsAmount;
		}

		public void ActivateFlag() {
			this.flag = true;
		}

		public void DeactivateFlag() {
			this.flag = false;
		}

		public Boolean IsFlagActive() {
			return flag;
		}

		public void ActivateVipFlag() {
			this.vipFlag = true;
		}

		public void DeactivateVipFlag() {
			this.vipFlag = false;
		}

		public Boolean IsFlagVipActive() {
			return vipFlag;
		}
	}
}
