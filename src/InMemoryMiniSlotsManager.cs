/*
 * Answers spin and bonus requests locally instead of over the network. Each answer is built at
 * once, and a uPromise Deferred for it is resolved inside a delegate handed to MyTimer.setTimeout
 * with a random delay. Spin results come from the injected MiniSlotDataSimulator, free spins echo
 * the caller's type and jackpot, and bonus answers wrap the simulator's prize index. Status sync,
 * reject, red bonus and clear throw NotSupportedException.
 */
namespace CoreNS
{
	using Newtonsoft.Json.Linq;
	using UnityEngine;
	using uPromise;
	using strange.extensions.command.api;
	using Sfs2X.Util;
	
	public class InMemoryMiniSlotsManager : IMiniSlotsManager
	{
		public InMemoryMiniSlotsManager()
		{
		}

		[Inject]
		public MiniSlotDataSimulator miniSlotDataSimulator
		{
			get;
			set;
		}

		[Inject]
		public MiniSlotsLogic miniSlotsLogic
		{
			get;
			set;
		}

		public uPromise.Promise<MiniSlotsUserAndSharedStatus> SyncMiniSlotsStatus()
		{
			throw new System.NotSupportedException ();
		}


		public void RejectAll()
		{
			throw new System.NotSupportedException ();
		}

		public uPromise.Promise<MiniSpinResult> GetSpinValue(int bet)
		{	
			Deferred<MiniSpinResult> deferred = new Deferred<MiniSpinResult>();
			MiniSpinResult result = miniSlotDataSimulator.NewBet(bet);

			System.Random randNum = new System.Random ();
			// Random.Next has an exclusive upper bound, so the delay is 100 to 1999 ms.
			int miliSecs = randNum.Next (100, 2000);

			MyTimer.setTimeout(delegate {
				deferred.Resolve(result);
			}, miliSecs, false);
			
			return deferred.Promise;
		}


		public uPromise.Promise<MiniSpinResult> GetFreeSpinValue(int bet, string type, float jackpot)
		{
			Deferred<MiniSpinResult> deferred = new Deferred<MiniSpinResult>();

			// Only type and jacktpot are set, so bonus, multiplier and the other numeric fields
			// stay 0 and serializedFreeSpins stays null.
			MiniSpinResult result = new MiniSpinResult ();
			result.type = type;
			result.jacktpot = jackpot;

			System.Random randNum = new System.Random ();
			int miliSecs = randNum.Next (100, 2000);

			MyTimer.setTimeout(delegate {
				deferred.Resolve(result);
			}, miliSecs, false);
			
			return deferred.Promise;
		}

		public uPromise.Promise<MiniBonusResult> GetBonusValue()
		{
			Deferred<MiniBonusResult> deferred = new Deferred<MiniBonusResult>();
			// The prize index is drawn now, before the delay, so the timer delegate only wraps it
			// in a result.
			int prizeIndex = miniSlotDataSimulator.GetBonusPrize ();
			System.Random randNum = new System.Random ();
			int miliSecs = randNum.Next (100, 2000);
			// Adds two seconds, giving 2100 to 3999 ms; for example, a draw of 500 becomes 2500.
			miliSecs += 2000;
			MyTimer.setTimeout(delegate {
				MiniBonusResult result = new MiniBonusResult ();
				result.bonus = prizeIndex;
				deferred.Resolve(result);
			}, miliSecs, false);

			return deferred.Promise;
		}

		public uPromise.Promise<MiniRedBonusResult> GetRedBonusValue()
		{
			throw new System.NotSupportedException();
		}

		public void ClearAll()
		{
			throw new System.NotSupportedException();
		}
	}
}
