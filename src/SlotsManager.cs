/*
 * Wraps each server request in a promise. A Get method sends the request through sfsMediator and
 * returns a deferred's promise, and the matching Add method resolves that promise when the reply
 * arrives. Only one deferred is kept per request kind, so only one spin, bonus, venue-status or
 * free-coins request waits at a time. Failures come in through RejectSpin and RejectBonus, and
 * ValidateSpin checks funds before a spin.
 */
using UnityEngine;

namespace CoreNS
{
    public class SlotsManager
    {
        /// <summary>
        /// Each of these fields holds the pending deferred for its request kind, or null when none
        /// is waiting.
        /// </summary>
        private uPromise.Deferred<SlotsSpinResult> spinPromise;
        private uPromise.Deferred<SlotsBonusResult> bonusPromise;
        private uPromise.Deferred<SlotVenueStatus> venuePromise;
        private uPromise.Deferred<SlotFreeCoinsResult> freeCoinsPromise;

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public SlotsUserStatus UserStatus { get; set; }

        [Inject]
        public SlotsSharedStatus SharedStatus { get; set; }

        [Inject]
        public SlotsConsoleStatus ConsoleStatus { get; set; }

        [Inject]
        public ISession Session { get; set; }

        public uPromise.Promise<SlotVenueStatus> GetVenueStatus(SlotsVenue venue)
        {
            // A newer request replaces an older one, so the older caller's promise is rejected
            // rather than left waiting.
            if (venuePromise != null)
                venuePromise.Reject();

            venuePromise = new uPromise.Deferred<SlotVenueStatus>();

            sfsMediator.RequestSlotsVenueStatus(new SlotsVenueStatusRequest(venue.Name));

            return venuePromise.Promise;
        }

        public uPromise.Promise<SlotsBonusResult> GetBonusValue(SlotsVenue venue)
        {
            if (bonusPromise != null)
                bonusPromise.Reject();

            bonusPromise = new uPromise.Deferred<SlotsBonusResult>();

            sfsMediator.RequestSlotsBonus(new SlotBonusRequest(venue.Name));
           
            return bonusPromise.Promise;
        }

        public uPromise.Promise<SlotsSpinResult> GetSpinValue(int betPerLine, int Lines, SlotsVenue venue)
        {
            if (spinPromise != null)
                spinPromise.Reject();

            spinPromise = new uPromise.Deferred<SlotsSpinResult>();

            sfsMediator.RequestSlotSpin(new SlotSpinRequest(betPerLine, Lines, venue.Name));

            return spinPromise.Promise;
        }

        public uPromise.Promise<SlotFreeCoinsResult> GetFreeSpin()
        {
            if(freeCoinsPromise != null)
                freeCoinsPromise.Reject();

            freeCoinsPromise = new uPromise.Deferred<SlotFreeCoinsResult>();

            sfsMediator.RequestSlotFreeCoins();

            return freeCoinsPromise.Promise;
        }

        public void AddFreeCoinsResult(SlotFreeCoinsResult result)
        {
            // A reply that arrives with no pending request is dropped.
            if (freeCoinsPromise == null)
                return;

            freeCoinsPromise.Resolve(result);
            // Cleared so that a second reply for the same request is dropped instead of resolving
            // again.
            freeCoinsPromise = null;
        }
        

        public void AddSpinResult(SlotsSpinResult spinResult)
        {
            if (spinPromise == null)
                return;

            spinPromise.Resolve(spinResult);
            spinPromise = null;
        }

        public void AddBonusResult(SlotsBonusResult bonusResult)
        {
            if (bonusPromise == null)
                return;

            bonusPromise.Resolve(bonusResult);
            bonusPromise = null;
        }

        public void AddVenueStatus(SlotVenueStatus venueStatus)
        {
            if (venuePromise == null)
                return;

            venuePromise.Resolve(venueStatus);
        }

        public void RejectSpin()
        {
            if (spinPromise == null)
                return;

            spinPromise.Reject();
        }

        public void RejectBonus()
        {
            if (bonusPromise == null)
                return;

            bonusPromise.Reject();
        }


        /// <summary>
        /// Compares the bet against paid and free coins together: 10 per line on 30 lines costs
        /// 300, and 250 coins plus 60 free coins gives 310, so the spin is allowed.
        /// </summary>
        public bool ValidateSpin(int betPerLine, int lines)
        {
            int amount = betPerLine * lines;
            int totalCoins = Session.Player.Coin.Amount + UserStatus.FreeCoins.Amount;

            return totalCoins >= amount;
        }
    }
}
