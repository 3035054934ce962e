/*
 * Runs the pick-a-card bonus screen. Show resets the cards and slides the panel up. A card click
 * calls SelectCard, which requests the bonus from SlotsManager and hands the result to the chosen
 * card, or closes on failure. The chosen card later calls StartShowFakeCards, which deals the
 * remaining prizes to the other cards; timers then show the prize banner and close. Close cancels
 * pending timers, slides the panel down, returns the controller to idle and restarts spinning when
 * auto-spin is on.
 */
using strange.extensions.mediation.impl;
using System;
using System.Linq;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using UnityEngine;

namespace CoreNS
{
	public class SlotsBonusCardContainerView : View
	{
		[Inject (ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }
		[Inject]
		public ISession session { get; set; }
		[Inject]
		public SlotsViewContainer SlotsViewContainer { get; set; }
		[Inject]
		public SlotsManager SlotsManager { get; set; }
		[Inject]
		public SlotsConsoleStatus ConsoleStatus { get; set; }
		[Inject]
		public SlotsController SlotsController { get; set; }
		[Inject]
		public ISession Session { get; set; }

		public List<SlotsBonusCardView> cards;
		public UIButton closeButton;
		public UISprite backBg;
		public UIWidget bonusContainer;
		public GameObject coinsParticles;

		private SlotsBonusCardView selectedCard;
		/// <summary>
		/// Guards Show against re-entry; cleared at the start of Close.
		/// </summary>
		private bool isShown;
		private SlotsBonusResult lastsResult;
		private int showLoadingTimer = -1;
		/// <summary>
		/// Holds whichever auto-close timer is pending so Close can cancel it; -1 means none.
		/// </summary>
		private int autoCloseTimer = -1;

		public void Init()
		{
			this.SlotsViewContainer.bonusCardContainerView = this;
			PositionateCards();
			MySprite.Deactivate(this);
			TweenAlpha.Begin(backBg.gameObject, 0, 0, 0);
			MySprite.setY(bonusContainer, -735);
		}
		
		public void Show()
		{
			if (isShown) {
				return;
			}
			TweenAlpha.Begin(backBg.gameObject, 0.5f, 0.32f, 0);
			LeanTween.moveLocalY(bonusContainer.gameObject, 0, 0.5f).setEaseOutCubic();
			selectedCard = null;
			MySprite.Deactivate(closeButton);
			this.cards.ForEach(delegate(SlotsBonusCardView card) {
				card.Reset();
			});
			PositionateCards();
			MySprite.Activate(this);
			MySprite.Deactivate(coinsParticles);
			isShown = true;
		}
		
		public void Close()
		{
			isShown = false;
			Session.SyncServerSessionPlayer();
			MyTimer.clearTimeout(showLoadingTimer);
			MyTimer.clearTimeout(autoCloseTimer);
			TweenAlpha.Begin(backBg.gameObject, 0.5f, 0, 0);
			LeanTween.moveLocalY(bonusContainer.gameObject, -735, 0.5f).setEaseOutCubic();
			// Waits for the 0.5 s slide-down to end before hiding the view and idling; auto-spin
			// resumes 500 ms after that.
			MyTimer.setTimeout(delegate() {
				MySprite.Deactivate(this);
				SlotsController.Idle();
				if (ConsoleStatus.AutoSpin) {
					MyTimer.setTimeout(delegate() {
						SlotsController.Spin();
		            }, 500);
				}	
            }, 500);
		}
		
		public void ShowCloseButton()
		{
			MySprite.Activate(closeButton);
		}
		
		public bool IsCloseButtonEnabled()
		{
			return MySprite.IsActivate(closeButton);
		}
		
		public void CloseByClickACard(SlotsBonusCardView card)
		{
			Close();
		}
		
		public void SelectCard(SlotsBonusCardView card)
		{
			selectedCard = card;
			StartSelectCardAnimation(card);
			SlotsManager.GetBonusValue(this.ConsoleStatus.Venue).Fail(delegate(object error) {
				Close();
			}).Done(StartShowPrizeCard);         
		}
		
		public void StartShowPrizeCard(SlotsBonusResult result)
		{
			this.lastsResult = result;
			session.SyncServerSessionPlayer();
			selectedCard.BindPrizeProduct(result);
		}
		
		public void StartShowFakeCards()
		{
			MyTimer.setTimeout(delegate() {
				int bonusPrize = lastsResult.BonusPrize.Amount;
				
				List<SlotsBonusCardView> lostCards = cards.FindAll(delegate(SlotsBonusCardView card) {
					return card != selectedCard;
				});

				// Drops every entry equal to the won amount and shuffles the rest by ordering on
				// random GUIDs; it must still hold at least one prize per unselected card, or the
				// indexing below throws.
				List<int> lostPrizes = Enumerable.OrderBy(lastsResult.AllPrizes.FindAll(delegate(int prize) {
					return prize != bonusPrize;
				}), (int a) => Guid.NewGuid()).ToList();
					        
				for (var i = 0; i < lostCards.Count; i++) {
					lostCards[i].BindLostProduct(new SlotsBonusResult(new Coin(lostPrizes[i]), new List<int>()));
				}
				
				OnAllCardsShown();
			}, 2000);
		}
		
		private void OnAllCardsShown()
		{
			// After 4000 ms syncs the venue and shows the banner for a positive prize, then closes
			// 1000 ms later; the id is overwritten so Close cancels whichever stage is pending.
			autoCloseTimer = MyTimer.setTimeout(delegate() {
				this.SlotsViewContainer.SlotsVenueView.SyncronizeVenueStatus();
				if (lastsResult.BonusPrize.Amount > 0) {
					SlotsViewContainer.prizeBannerView.ShowPrize(lastsResult.BonusPrize.Amount);
				}
				autoCloseTimer = MyTimer.setTimeout(delegate() {
					Close();
				}, 1000);
			}, 4000);
		}
		
		public bool HasSelectedCard()
		{
			return selectedCard != null;
		}
		
		private void StartSelectCardAnimation(SlotsBonusCardView card)
		{
			card.StartSelectAnimation();
		}
		
		private void PositionateCards()
		{
			// Two rows of six slots 135.7 units apart; more than twelve cards would index past
			// these lists.
			List<double> coors_x = new List<double>() { -316, -180.3, -44.6, 91.1, 226.8, 362.5, -316, -180.3, -44.6, 91.1, 226.8, 362.5 };
			List<double> coors_y = new List<double>() { 28.2, 28.2, 28.2, 28.2, 28.2, 28.2, -156.9, -156.9, -156.9, -156.9, -156.9, -156.9 };
			for (var i = 0; i < this.cards.Count; i++) {
				SlotsBonusCardView cardView = this.cards[i];
				MySprite.setXY(cardView, (float) coors_x[i], (float) coors_y[i]);
				// Ascending depth 5 + i stacks later cards over earlier ones; cardNumber feeds the
				// card's own depth band in ShowFakePrize.
				cardView.backCard.GetComponent<UISprite>().depth = 5 + i;
				cardView.cardNumber = i;
			}
		}
    }
}
