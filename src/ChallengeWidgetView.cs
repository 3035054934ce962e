/*
 * Runs a challenge popup with three states: choosing a venue to challenge a player, waiting for
 * the other side to confirm, and showing a challenge received from another player. StartChallenge
 * and ChallengeReceived open the popup, and SelectVenue and ConfirmCurrentChallenge move it to the
 * waiting state. Rejections go through HideOrShowNextChallenge, which either shows the manager's
 * next pending challenge or closes the popup. playerToChallenge and currentChallenge are shared by
 * every render method, alongside challengeManager.NextChallenge. Show slides the panel in and
 * dispatches BLUR_ON; Hide goes back through the panel loader and dispatches BLUR_OFF.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace CoreNS
{
	public class ChallengeWidgetView : View
	{
		public const string RESOURCES_NAME = "Challenge/Challenge Panel";
		public AvatarDisplayView avatarDisplay;
		public UILabel playerNameLabel;
		
		public UIGrid venuesGrid;
		
		public UIWidget selectVenueWidget;
		public UIWidget waitingPlayerConfirmationWidget;
		public UIWidget challengeReceivedWidget;
		
		public List<UIButton> venueButtons;
		
		public GameObject parentPanel;
		
		public UISprite challengeVenue;
		public UISprite challengeReceivedVenue;
		public UILabel challengeReceivedText;
		
		public CustomChallengeGamesModeView gameModesView;
		public UISprite iconGameModeA;
		public UILabel labelGameModeA;
		public UISprite singleGameModes;
		
		public UIButton cancelChallengeWaitingChallenge;
		
		public UILabel waitingPlayerLabel;

		
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }
		
		[Inject]
		public IChallengeManager challengeManager { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }
		
		[Inject]
		public IFXManager fxManager { get; set; }
		
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		
		[Inject]
		public LiveRegisterLauncher liveRegisterLauncher { get; set; }
		
		public VoidCallback PostInitCallback = delegate {};
		
		private IPlayer playerToChallenge;
		private IChallenge currentChallenge;
		
		private bool isHidding = false;

		private static VoidCallback vs;

		/// <summary>
		/// Parks the view at y=9999 and prepares the venue buttons. venueButtons needs at least one
		/// entry per configured venue, because button i is styled from venue i. Example: 5 buttons
		/// and 3 venues gives buttons 0–2 sprites, deactivates buttons 3–4, and lowers the grid to
		/// y=-20.
		/// </summary>
		public void Init()
		{
			MySprite.setY(this.gameObject,9999);
			
			for(int i = 0; i < CountVenues(); i++)
			{
				venueButtons[i].normalSprite =  "limbo-venue-"+ GetVenue(i).Name.ToLower();
			}
			
			for(int i = CountVenues(); i < venueButtons.Count; i++)
			{
				MySprite.Deactivate(venueButtons[i].gameObject);
			}
			
			if(CountVenues() <= 3)
			{
				MySprite.setY(venuesGrid.gameObject, -20);
			}
			
			// Deactivating the parent panel goes through MyTimer.Defer instead of running inline.
			MyTimer.Defer(delegate()
			{
				MySprite.Deactivate(parentPanel);
			});
			
			selectVenueWidget.alpha = 0;
			waitingPlayerConfirmationWidget.alpha = 0;
			waitingPlayerLabel.text = Trans.Challenge.waiting_player_confirmations;

			PostInitCallback();
		}

		/// <summary>
		/// The challenge shown is read from challengeManager.NextChallenge at call time.
		/// </summary>
		public void StartChallenge(IPlayer player)
		{
			panelLoader.DisableBackButton();

			playerToChallenge = player;
			currentChallenge = challengeManager.NextChallenge;

			RenderStartChallege();
		}

		public void ChallengeReceived(IChallenge challenge)
		{
			// Only the manager's current NextChallenge is shown; any other id is ignored.
			// NextChallenge must not be null here, or this check throws.
			if(!challengeManager.NextChallenge.Id.Equals(challenge.Id))
			{
				return;
			}

			panelLoader.DisableBackButton();

			currentChallenge = challenge;

			MyTimer.Defer(delegate()
			{
				RenderChallengeReceived();
			});
		}

		/// <summary>
		/// Clears the chosen opponent before moving on, so the start flow leaves no player behind.
		/// </summary>
		public void RejectStartChallenge()
		{
			panelLoader.DisableBackButton();

			playerToChallenge = null;
			HideOrShowNextChallenge();
		}
		
		public void RejectCurrentChallenge()
		{
			panelLoader.DisableBackButton();
			
			if(challengeManager.NextChallenge != null)
			{
				challengeManager.RejectChallengeByUser(challengeManager.NextChallenge.Id);
			}
			
			HideOrShowNextChallenge();
		}
		
		public void ConfirmCurrentChallenge()
		{
			challengeManager.ConfirmChallengeByUser(challengeManager.NextChallenge.Id);
			RenderWaitingChallenge();
		}

		/// <summary>
		/// Reference comparison: only the challenge this popup is displaying can close it.
		/// </summary>
		public void  OnRejectChallenge(IChallenge challenge)
		{
			if(currentChallenge != challenge)
			{
				return;
			}

			panelLoader.DisableBackButton();

			HideOrShowNextChallenge();
		}

		public void OnChallengeconfirmed(IChallenge challenge)
		{
			Hide();
		}

		/// <summary>
		/// Guests cannot send challenges: the popup closes and live registration is launched with
		/// the challenge reason.
		/// </summary>
		public void SelectVenue(GameObject button)
		{
			if(session.Player.IamAnyKindGuest())
			{
				Hide();
				MyTimer.Defer(delegate()
				{
					liveRegisterLauncher.LaunchLiveRegister(LiveRegisterLauncher.CHALLENGE_REASON);
				});
				return;
			}
			
			// The button's position in venueButtons is the venue index, matching the order Init
			// used to style them.
			int index = venueButtons.IndexOf(button.GetComponent<UIButton>());
			
			IVenue  venue = GetVenue(index);
			challengeManager.ChallengePlayer(playerToChallenge, venue);
			
			currentChallenge = challengeManager.NextChallenge;

			RenderWaitingChallenge();
		}

		/// <summary>
		/// After 50 ms, NextChallenge is read again and passed to ChallengeReceived, so its id
		/// check matches and the next pending challenge is rendered; with none pending, the popup
		/// closes.
		/// </summary>
		private void HideOrShowNextChallenge()
		{
			if(challengeManager.NextChallenge != null)
			{
				MyTimer.setTimeout(delegate
				{
					ChallengeReceived(challengeManager.NextChallenge);
				},50);
			}
			else
			{
				Hide();
			}
		}

		private void RenderStartChallege()
		{
			Show();

			MySprite.Activate(selectVenueWidget);
			MySprite.Deactivate(waitingPlayerConfirmationWidget);
			MySprite.Deactivate(challengeReceivedWidget);

			avatarDisplay.BindAvatar(playerToChallenge.Avatar);
			playerNameLabel.text = playerToChallenge.Username;
			
			selectVenueWidget.alpha = 0;
			TweenAlpha.Begin(selectVenueWidget.gameObject,0.5f,1,0f);
		}

		/// <summary>
		/// Switches to the waiting state. The cancel button stays hidden for 500 ms and then
		/// reappears.
		/// </summary>
		private void RenderWaitingChallenge()
		{
			MySprite.Deactivate(selectVenueWidget);
			MySprite.Activate(waitingPlayerConfirmationWidget);
			MySprite.Deactivate(cancelChallengeWaitingChallenge);
			MySprite.Deactivate(challengeReceivedWidget);

			waitingPlayerConfirmationWidget.alpha = 0;
			TweenAlpha.Begin(waitingPlayerConfirmationWidget.gameObject,0.5f,1,0f);

			// With no chosen opponent and a non-custom next challenge, there is nothing to wait
			// on, so the popup closes.
			if(playerToChallenge == null && !challengeManager.NextChallenge.IsCustomChallenge)
			{
				Hide();
				return;
			}

			if(playerToChallenge != null)
			{
				playerNameLabel.text = playerToChallenge.Username; 
			}
			else
			{
				playerNameLabel.text = string.Empty;
			}

			challengeVenue.spriteName = "limbo-venue-"+challengeManager.NextChallenge.Venue.Name.ToLower();

			// The label keeps the plural text set in Init unless the challenge's players mode has
			// exactly 2 players.
			if(currentChallenge != null && currentChallenge.MatchConfiguration != null && currentChallenge.MatchConfiguration.PlayersMode != null && currentChallenge.MatchConfiguration.PlayersMode.GetNumberPlayers() == 2)
			{
				waitingPlayerLabel.text = Trans.Challenge.waiting_player_confirmation;
			}

			MyTimer.setTimeout(delegate
			{
				MySprite.Activate(cancelChallengeWaitingChallenge);
				TweenAlpha.Begin(waitingPlayerConfirmationWidget.gameObject,0.5f,1,0f);
			},500);
		}

		private void RenderChallengeReceived()
		{
			Show();

			fxManager.Play("Challenge Invitation");

			// The opponent is the first player in the challenge whose username differs from the
			// session player's.
			playerToChallenge = challengeManager.NextChallenge.Players.Find(delegate(IPlayer player)
			{
				return !player.Username.Equals(session.Player.Username);
			});

			MySprite.Deactivate(selectVenueWidget);
			MySprite.Deactivate(waitingPlayerConfirmationWidget);
			MySprite.Activate(challengeReceivedWidget);

			avatarDisplay.BindAvatar(playerToChallenge.Avatar);
			playerNameLabel.text = playerToChallenge.Username; 
			challengeReceivedText.text = Trans.Vars(Trans.Challenge.player_challenge_received, new Dictionary<string,string>{{"name",playerToChallenge.Username}});
			challengeReceivedVenue.spriteName = "limbo-venue-"+challengeManager.NextChallenge.Venue.Name.ToLower();

			// With exactly one players mode, only game mode A is shown, as a single icon and
			// title. Otherwise the full games-mode view is bound without resizing, and the
			// single-mode sprite is hidden.
			if(appConfig.HasMatchSettingsToConfig())
			{
				if(appConfig.GetPlayersModes().Count == 1)
				{
					string gameMode =  challengeManager.NextChallenge.MatchConfiguration.TypeModeA.Name;
					
					iconGameModeA.spriteName = "ico-"+gameMode.ToLower();
					iconGameModeA.MakePixelPerfect();
					labelGameModeA.text = Trans.GameGet("Limbo/title_"+gameMode.ToLower());
				}
				else
				{
					gameModesView.BindMatch(challengeManager.NextChallenge.MatchConfiguration, false);
					MySprite.Deactivate(this.singleGameModes);
				}
			}
			else
			{
				MySprite.Deactivate(this.singleGameModes);
			}
		}

		private IVenue GetVenue(int index)
		{
			return appConfig.VenueConfiguration.Get(index);
		}

		private int CountVenues()
		{
			return appConfig.VenueConfiguration.Count();
		}

		/// <summary>
		/// isHidding is only ever set to true in this class, so only the first call enables the
		/// back button, navigates back and removes the blur.
		/// </summary>
		private void Hide()
		{
			if(isHidding)
			{
				return;
			}

			isHidding = true;

			panelLoader.EnableBackButton();
			panelLoader.Back();
			contextDispatcher.Dispatch("BLUR_OFF");
		}

		/// <summary>
		/// Slides the panel in from y=800 to 0 over 0.5 s with a cubic ease.
		/// </summary>
		private void Show()
		{
			MySprite.Activate(parentPanel);
			MySprite.Activate(this.gameObject);
			MySprite.setY(this.gameObject, 800);
			LeanTween.moveLocalY (this.gameObject, 0, 0.5f).setEase(LeanTweenType.easeInOutCubic);
			contextDispatcher.Dispatch("BLUR_ON");
		}
	}
}
