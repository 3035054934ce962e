/*
 * Drives the venue selection screen. Init lays out the active venue cards, hooks the carousel's
 * centring callback to track the selection, fades in the buttons and sets up the background and
 * title. PlayNow and CustomMatch check the selected venue's playability and the player's coins
 * before dispatching ON_PLAY_NOW_VENUE_SELECTED or ON_VENUE_SELECTED with the venue. A registered
 * guest with zero score is sent into PlayNow automatically.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class VenuesContainerView : View
	{
		/// <summary>
		/// Gap between laid-out cards. The nth active card, counting from 0, sits at n * 600, so
		/// the third one is at 1200.
		/// </summary>
		const float VENUE_DISTANCE = 600f;

		//For every new Venue available, a new element should be added to the list in the UI
		public VenueSelectorView [] Venues;
		public GameObject ButtonsContainer;
		public GameObject PlayNowButton;
		public GameObject CustomMatchButton;
		public HomeButtonView homeButton;
		public UIScrollBar scrollBar;
		public VenueSelectorView firstVenue;
		public UI2DSprite background;
		public GameObject title;
        public UIPanel ScrollVenues;

		/// <summary>
		/// Starts as the Passport venue in Init and changes only when the carousel centres a card
		/// with a different venue. Until then selectedVenueView stays null, and the playability
		/// checks in PlayNow and CustomMatch are skipped.
		/// </summary>
		IVenue selectedVenue;
		VenueSelectorView selectedVenueView;
		//---------------------[  Dependencies  ]---------------------
		[Inject]
		public ApplicationConfiguration config { get; set; }
		
		[Inject( ContextKeys.CONTEXT_DISPATCHER )]
		public IEventDispatcher dispatcher { get; set; }
		
		[Inject]
		public ISceneController sceneController{ get; set; }
	
		[Inject]
		public ISession session { get; set; }
		
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }
		
		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public IPlatformInfo platformInfo{ get; set; }

		[Inject]
		public AssetContainer assetContainer{ get; set; }

		[Inject]
		public SceneTransitionService sceneTransitionService{ get; set; }

		private void Awake()
		{
			// Buttons start fully transparent; Init fades them in through a deferred call.
			MySprite.TweenAlphaAni(ButtonsContainer, 0, 0);
		}
		
		public void Init()
		{
			// When the panel loader invokes this callback, it acts as a press of the home button.
			VoidCallback okCallback = new VoidCallback(()=>{
				this.homeButton.OnPressHome();
			});
			
			panelLoader.SetCallback( okCallback );
			panelLoader.SetBaseGameObject(gameObject);

			Reposition();
			SetOnCenterCallback();

			selectedVenue = config.VenueConfiguration.Find("Passport");
			
			MyTimer.Defer(()=>{
				MySprite.TweenAlphaAni(ButtonsContainer, 1, 0.8f);
			});

			HideScrollBar ();

			background.sprite2D = assetContainer.GameHomeBackground;

			background.width = 1366;
			background.height = 1366;

			MyTimer.setTimeout (() => {
				LeanTween.moveLocalY(title, 195, 0.7f).setEase( LeanTweenType.easeOutExpo );		
			}, 500);

            var player = session.Player;
            // Skips manual selection for a registered guest with no score. CloseAnimation is
            // scheduled with timeouts 0, 2 and 5, and PlayNow with 50, using the initial Passport
            // selection.
            if (player.IamRegisteredGuest() && player.Score.Amount == 0)
            {
                MyTimer.setTimeout(() =>{
                    sceneTransitionService.CloseAnimation();
                }, 0);
                MyTimer.setTimeout(() => {
                    sceneTransitionService.CloseAnimation();
                }, 2);
                MyTimer.setTimeout(() => {
                    sceneTransitionService.CloseAnimation();
                }, 5);
                MyTimer.setTimeout(() => {
                    PlayNow();
                }, 50);
            }
		}
		
		///Reposition the venues exlucing those who are disabled
		private void Reposition()
		{
			// Counts only active cards, so hidden ones leave no gap. If the first card is
			// inactive, the second goes to x 0 and the third to 600.
			int actived = 0;
			
			foreach (VenueSelectorView venue in Venues)
			{
				if( venue.IsActived() )
				{
					MySprite.setX(venue.gameObject, actived*VENUE_DISTANCE);
					actived++;
				}
			}

			// Without match settings, the custom match button is hidden and Play Now moves to x 0.
			if( !config.HasMatchSettingsToConfig() )
			{
				MySprite.SetActive(CustomMatchButton, false);
				MySprite.setX(PlayNowButton, 0);
			}
		}
		
		private void SetOnCenterCallback()
		{
			UICenterOnChild centerOnChild = gameObject.GetComponentInChildren<UICenterOnChild>();
			
			UICenterOnChild.OnCenterCallback callback = delegate(GameObject centeredObject) {
				
				// Centring the already selected venue is ignored. That includes the initial
				// Passport card, which leaves selectedVenueView null.
				if(selectedVenue == centeredObject.GetComponent<VenueSelectorView>().venue)
				{
					return;
				}
				
				selectedVenueView = centeredObject.GetComponent<VenueSelectorView>();
				selectedVenue = centeredObject.GetComponent<VenueSelectorView>().venue;

				RenderButtonContainer (centeredObject.GetComponent<VenueSelectorView> ());
			};
			
			centerOnChild.onCenter = callback;
		}
		
		private void RenderButtonContainer( VenueSelectorView venueView )
		{
			// Fades the buttons to full opacity for a playable venue and to zero otherwise, using
			// 0.3 as the duration.
			if (venueView.IsPlayable ()) {
				MySprite.TweenAlphaAni(ButtonsContainer, 1, 0.3f);
			} else {
				MySprite.TweenAlphaAni(ButtonsContainer, 0, 0.3f);
			}
		}

		#region button events
		
		public void PlayNow()
		{
			// An unplayable selection only calls OpenAnimation and returns.
			if (null != selectedVenueView && !selectedVenueView.IsPlayable()) {
				sceneTransitionService.OpenAnimation ();
				return;
			}
		
			// With fewer coins than the bet (for example 50 against 100), the player gets a
			// confirmation whose callback opens the chip shop panel. OpenAnimation is called
			// instead of starting a match.
			if (session.Player.Coin.Amount < selectedVenue.Bet) {
				notificationPanelLauncher.Confirm (
					Trans.CustomVenue.NotEnoughChips, 
					new VoidCallback (() => {
						DefaultPanelLoaderModel model = new DefaultPanelLoaderModel( "Shop/Chip Shop Panel" );
						panelLoader.Go(model);
					})
				);

				sceneTransitionService.OpenAnimation();
				return;					
			}
			
			// Reached only after both gates pass; listeners receive the selected IVenue as event
			// data.
			dispatcher.Dispatch("ON_PLAY_NOW_VENUE_SELECTED", this.selectedVenue );
		}
		
		public void CustomMatch()
		{
			// Uses the same gates as PlayNow but makes no transition-animation calls.
			if (null != selectedVenueView && !selectedVenueView.IsPlayable()) {
				return;
			}

			if (session.Player.Coin.Amount < selectedVenue.Bet) {
				notificationPanelLauncher.Confirm (
					Trans.CustomVenue.NotEnoughChips, 
					new VoidCallback (() => {
						DefaultPanelLoaderModel model = new DefaultPanelLoaderModel( "Shop/Chip Shop Panel" );
						panelLoader.Go(model);
					})
				);

				return;					
			}
			
			dispatcher.Dispatch("ON_VENUE_SELECTED", this.selectedVenue );
		}
		
		#endregion

		private void HideScrollBar()
		{
			// Hides the scroll bar by moving it to x 5000 rather than deactivating it.
			MySprite.setX( scrollBar.gameObject, 5000);
		}
	}
}
