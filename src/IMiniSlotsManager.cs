/*
 * Mini slots calls that return uPromise Promises: status sync, paid and free spins, two bonus
 * kinds, and RejectAll.
 */
using UnityEngine;
using uPromise;

namespace CoreNS
{
	public interface IMiniSlotsManager {
		Promise<MiniSlotsUserAndSharedStatus> SyncMiniSlotsStatus();
		Promise<MiniSpinResult> GetSpinValue(int bet);
		Promise<MiniSpinResult> GetFreeSpinValue(int bet,string type,float jackpot);
		Promise<MiniBonusResult> GetBonusValue();
		Promise<MiniRedBonusResult> GetRedBonusValue();
		void RejectAll();
	}
}
