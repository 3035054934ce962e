/*
 * Sets up a slots venue when its context starts: it names the venue after the active scene, picks
 * lines and bet from the player's coin balance, then defers a venue status request. When that
 * request completes, user and shared status are refreshed before SlotsController and
 * SlotsVenueInitializer are initialized, so both start from server values.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class OnSlotsVenueStartCommand : RawCommand
	{
		[Inject]		
		public SlotsConsoleStatus SlotsConsoleStatus { get; set;}

		[Inject]		
		public ISession Session { get; set;}

		[Inject]
		public SlotsManager SlotsManager { get; set;}

		[Inject]
		public SlotsUserStatus UserStatus { get; set;}

		[Inject]
		public SlotsSharedStatus SharedStatus { get; set;}

		[Inject]		
		public SlotsController SlotsController { get; set;}

		[Inject]
		public SceneTransitionService sceneTransitionService { get; set;}

		[Inject]
		public SlotsVenueInitializer VenueInitializer { get; set;}

		public override void Run ()
		{
			int coinValue = Session.Player.Coin.Amount;

			string sceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
			// Every occurrence of "Slots" is removed, so a scene named "SlotsX" yields venue "X";
			// the SlotsConsoleStatus constructor derives the name the same way.
			string venueName = sceneName.Replace("Slots","");

			SlotsVenue venue = new SlotsVenue(venueName);

			sceneTransitionService.ClosePosition();

			SlotsConsoleStatus.Venue = venue;

			SlotsConsoleStatus.UpdateLines (3);
			// The thresholds apply cumulatively with strict comparisons. With 60000 coins the
			// console ends at 30 lines and one IncreaseBet, which moves a fresh console's bet from
			// 10 to 25. Exactly 3000 coins keeps 3 lines.
			if(coinValue >  3000)
			{
				SlotsConsoleStatus.UpdateLines(10);
			}
			if(coinValue >  9000)
			{
				SlotsConsoleStatus.UpdateLines(30);
			}
			if(coinValue >  50000)
			{
				SlotsConsoleStatus.IncreaseBet();
			}
			if(coinValue >  200000)
			{
				SlotsConsoleStatus.IncreaseBet();
			}
			if(coinValue >  500000)
			{
				SlotsConsoleStatus.IncreaseBet();
			}
			if(coinValue >  2000000)
			{
				SlotsConsoleStatus.IncreaseBet();
			}

			MyTimer.Defer (delegate {
				sceneTransitionService.ClosePosition();

				SlotsManager.GetVenueStatus (SlotsConsoleStatus.Venue)
					.Done (delegate (SlotVenueStatus venueStatus) {
						UserStatus.Update (venueStatus.UserStatus.Bonus, venueStatus.UserStatus.BonusMultiplier, venueStatus.UserStatus.FreeCoins);
						SharedStatus.UpdateJackpot (venueStatus.SharedStatus.Jackpot);

						SlotsController.Initialize();
						VenueInitializer.InitializeData();
					});

				Log.Trace ("Load Venue: " + SlotsConsoleStatus.Venue.Name);

			});
		}
	}
}
