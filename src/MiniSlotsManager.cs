/*
 * Turns mini slot server round-trips into promises. Each request method creates a Deferred, sends
 * the request through the SmartFox mediator and queues the Deferred by kind. The matching Add
 * method resolves every queued Deferred of that kind with the one reply and empties the queue.
 * Free spin values skip the server and resolve locally after a random delay.
 */
using System;
using System.Collections.Generic;
using uPromise;

using CoreNS;

namespace CoreNS {
public class MiniSlotsManager : IMiniSlotsManager {
    private List<Deferred<MiniSpinResult>> spinPromises = new List<Deferred<MiniSpinResult>>();
    private List<Deferred<MiniBonusResult>> bonusPromises = new List<Deferred<MiniBonusResult>>();
    private List<Deferred<MiniRedBonusResult>> redBonusPromises = new List<Deferred<MiniRedBonusResult>>();
    private List<Deferred<MiniSlotsUserAndSharedStatus>> userAndSharedStatusPromises = new List<Deferred<MiniSlotsUserAndSharedStatus>>();

	[Inject]
    public ISmartfoxServerMediator sfsMediator { get; set; }

	public Promise<MiniSlotsUserAndSharedStatus> SyncMiniSlotsStatus()
	{
		Deferred<MiniSlotsUserAndSharedStatus> deferred = new Deferred<MiniSlotsUserAndSharedStatus>();
		sfsMediator.RequestMiniSlotUserAndSharedStatus();
		userAndSharedStatusPromises.Add(deferred);
		return deferred.Promise;
	}

    public Promise<MiniSpinResult> GetSpinValue(int bet)
    {
        Deferred<MiniSpinResult> deferred = new Deferred<MiniSpinResult>();
    	sfsMediator.RequestMiniSlotSpin(new MiniSlotSpinRequest(bet));
    	spinPromises.Add(deferred);
        return deferred.Promise;
    }

    /// <summary>
    /// Resolves after a delay drawn from 800 to 1199 timer units with a result built from the
    /// arguments, so callers see a wait like a server spin.
    /// </summary>
    public Promise<MiniSpinResult> GetFreeSpinValue(int bet, string type, float jackpot)
    {
        Deferred<MiniSpinResult> deferred = new Deferred<MiniSpinResult>();
    	MiniSpinResult result = new MiniSpinResult();
    	result.type = type;
        result.jacktpot = jackpot;
		System.Random miniRng = new System.Random((int)System.DateTime.Now.Ticks);
		int randomTime = miniRng.Next(800, 1200);
        MyTimer.setTimeout(() => deferred.Resolve(result), randomTime, false);
        return deferred.Promise;
    }

    public Promise<MiniBonusResult> GetBonusValue()
    {
    	Deferred<MiniBonusResult> deferred = new Deferred<MiniBonusResult>();
    	sfsMediator.RequestMiniSlotExchangeBonus();
    	bonusPromises.Add(deferred);
        return deferred.Promise;
    }

    public Promise<MiniRedBonusResult> GetRedBonusValue()
    {
        Deferred<MiniRedBonusResult> deferred = new Deferred<MiniRedBonusResult>();
        sfsMediator.RequestMiniSlotExchangeRedBonus();
        redBonusPromises.Add(deferred);
        return deferred.Promise;
    }

    /// <summary>
    /// Rejects and clears only the spin and bonus queues; red bonus and status requests stay
    /// queued.
    /// </summary>
    public void RejectAll()
    {
    	spinPromises.ForEach(promise => promise.Reject());
    	bonusPromises.ForEach(promise => promise.Reject());
    	spinPromises.Clear();
    	bonusPromises.Clear();
    }

    /// <summary>
    /// All pending spin requests receive the same result object.
    /// </summary>
    public void AddSpinResult(MiniSpinResult result)
    {
		spinPromises.ForEach(promise => promise.Resolve(result));
		spinPromises.Clear();
    }

    public void AddBonusResult(MiniBonusResult result)
    {
    	bonusPromises.ForEach(promise => promise.Resolve(result));
    	bonusPromises.Clear();
    }

    public void AddRedBonusResult(MiniRedBonusResult result)
    {
		// Shuffles lostProducts in place with a Fisher-Yates pass before resolving, so every
		// waiting caller sees the same shuffled order.
		System.Random miniRng = new System.Random((int)System.DateTime.Now.Ticks);
		List<RedBonusProduct> theList = result.lostProducts;
    	int n = theList.Count;  
	    while (n > 1) {  
	        n--;  
	        int k = miniRng.Next(n + 1);  
	        RedBonusProduct value = theList[k];  
	        theList[k] = theList[n];  
	        theList[n] = value;  
	    }  
	    redBonusPromises.ForEach(promise => promise.Resolve(result));
	    redBonusPromises.Clear();
    }

	public void AddUserAndSharedStatus (MiniSlotsUserAndSharedStatus status)
	{
		userAndSharedStatusPromises.ForEach (promise => promise.Resolve (status));
		userAndSharedStatusPromises.Clear ();
	}
}
}
