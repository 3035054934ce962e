/*
 * Drives one card of the bonus pick screen through its Animator. A click selects the card through
 * the container; BindPrizeProduct then sets stopSpinAnimation, and FixedUpdate slows the spin,
 * fades the front face in and, once the speed bottoms out, asks the container to reveal the other
 * cards. Unselected cards get their value through BindLostProduct, which raises the fake-prize
 * flag and enables the container's close button after 500 ms. Reset returns the flags, tweens and
 * animator parameters to idle for the next round.
 */
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
	public class SlotsBonusCardView : View
	{
		[Inject]
		public ISFSConfig sfsConfig { get; set; }
		[Inject]
		public IFXManager fxManager { get; set; }

		public SlotsBonusCardContainerView cardContainer;

		public GameObject backCard;
		
		public UIWidget frontCard;
		
		public ParticleSystem shineParticle;
		
		public ParticleSystem cardSelectParticle;
		
		public UISprite frontGlow;
		
		public UISprite frontCardBg;
		
		public UILabel frontTitle;
		
		public UILabel frontDescription;

		public UILabel frontDescriptionTitle;
		
		public int cardNumber;
		
		private bool stopSpinAnimation = false;
		private bool showFrontCard = false;
		private bool isCardSelected = false;
		private bool fakeCardsHaveShown = false;
		private bool isAnimationPrizeFinished = false;
		private SlotsBonusResult bonusResult;
		/// <summary>
		/// Glow depth captured in Init and restored by Reset after ShowFakePrize raises it.
		/// </summary>
		private int initialGlowDepth;
		private List<UIAtlas> atlasList;
		
		public void Init()
		{
			initialGlowDepth = frontGlow.depth;
			// Clicks on the back face, and on the front background when a front card exists, both
			// go to OnCardSelected.
			UIEventListener.Get(backCard).onClick = OnCardSelected;
			if (frontCard != null) {
				TweenAlpha.Begin(frontCard.gameObject, 0, 0, 0);
				UIEventListener.Get(frontCardBg.gameObject).onClick = OnCardSelected;
			}
		}
		
		public void Reset()
		{
			Animator animator = GetComponent<Animator>();
			
			stopSpinAnimation = false;
			showFrontCard = false;
			isCardSelected = false;
			fakeCardsHaveShown = false;
			isAnimationPrizeFinished = false;
			MySprite.Deactivate(shineParticle.gameObject);
			MySprite.Deactivate(cardSelectParticle.gameObject);			
			TweenAlpha.Begin(frontCard.gameObject, 0, 0, 0);
			TweenAlpha.Begin(backCard, 0, 1, 0);
			MySprite.setScaleXY(backCard, 1, 1, 0);
			MySprite.setScaleXY(frontCard, 1, 1, 0);
			// Clears the three flags set during a round and triggers the forced idle state.
			animator.SetBool("select card flag", false);
			animator.SetBool("show fake prize", false);
			animator.SetBool("stop spin", false);
			animator.SetTrigger("force idle");
			animator.speed = 1;
			bonusResult = null;
			frontGlow.color = Color.white;
			frontGlow.depth = initialGlowDepth;
			MySprite.Activate(backCard);
		}
		
		public void ShowCloseButton()
		{
			if (cardContainer == null) {
				return;
			}
			isAnimationPrizeFinished = true;
			cardContainer.ShowCloseButton();
		}
		
		public void MakeVisible(List<UIAtlas> atlasList)
		{
			this.atlasList = atlasList;
			TweenAlpha.Begin(gameObject, 0, 1, 0);
		}
		
		public void StartSelectAnimation()
		{
			GetComponent<Animator>().SetBool("select card flag", true);
		}
		
		public void BindLostProduct(SlotsBonusResult result)
		{
			bonusResult = result;
			GetComponent<Animator>().SetBool("show fake prize", true);
			RenderFrontCard(bonusResult);
			MyTimer.setTimeout(delegate() {
				// Any exception from ShowCloseButton is swallowed, so the timer callback never
				// propagates it.
				try {
					ShowCloseButton();
				} catch {
					
				}
			}, 500);
		}
		
		public void ShowFakePrize()
		{
			MySprite.setScaleXY(frontCard.gameObject, 0.64892924f, 0.64892924f, 0);
			TweenAlpha.Begin(frontCard.gameObject, 0, 1, 0);
			
			int originalChildCount = frontCard.transform.childCount;
			// Gives each card its own depth band: e.g. card depth 0, four children, cardNumber 3
			// puts children at 18..21 and the glow at 23, above lower-numbered cards.
			int newChildDepthStartPos = GetComponent<UIWidget>().depth + 6 + (originalChildCount * cardNumber);
			for (var i = 0; i < originalChildCount; i++) {
				Transform child = frontCard.transform.GetChild(i);
				UIWidget widget = child.GetComponent<UIWidget>();
				if (widget == null) {
					continue;
				}
				widget.depth = newChildDepthStartPos + i;
			}
			frontGlow.depth = newChildDepthStartPos + originalChildCount + 1;
			frontGlow.color = Color.black;
			MySprite.Deactivate(backCard);
		}
		
		private void RenderFrontCard(SlotsBonusResult result)
		{
			frontDescription.text = Trans.Vars(Trans.Slots.BONUS_PRIZE, new Dictionary<string, string>() {
				{ "coins", MyUtils.NumberToPoints(result.BonusPrize.Amount) } 
			});
			frontDescriptionTitle.text = "+" + MyUtils.NumberToPoints(result.BonusPrize.Amount);
		}

		private void MoveToFront()
		{
			int newChildDepthStartPos = 100;
			backCard.GetComponent<UIWidget>().depth = newChildDepthStartPos;
			MySprite.setScaleXY(backCard, 1.541f, 1.541f, 0.1f);
			for (var i = 0; i < frontCard.transform.childCount; i++) {
				Transform child = frontCard.transform.GetChild(i);
				UIWidget widget = child.GetComponent<UIWidget>();
				if (widget == null) {
					continue;
				}
				widget.depth = newChildDepthStartPos + i;
			}
			frontGlow.depth = newChildDepthStartPos - 1;
		}
		
		public void BindPrizeProduct(SlotsBonusResult product)
		{
			bonusResult = product;
			stopSpinAnimation = true;
			RenderFrontCard(bonusResult);
		}
		
		public void PlayRotationSound() 
		{
			fxManager.Stop("rot_pim");
			fxManager.Play("rot_pim", 0.1f, true, false, 0); 
		}
		
		void FixedUpdate()
		{
			// Runs only between BindPrizeProduct and the moment the spin stops.
			if (!stopSpinAnimation) {
				return;
			}
			
			// Lowers animator speed by 0.007 per fixed step from 1, clamped at 0.1: about 72 steps
			// reach 0.5, 93 reach 0.35 and 129 hit the floor.
			float animationSpeed = UnityEngine.Mathf.Max(0.1f, GetComponent<Animator>().speed - 0.007f);
			GetComponent<Animator>().speed = animationSpeed;

			if (animationSpeed <= 0.5f) {
				// The sound is scheduled only on the step that first activates the shine, since
				// later steps find it already active.
				if (!MySprite.IsActivate(shineParticle.gameObject)) {
					MyTimer.setTimeout( delegate() {
						fxManager.Play("Level Up After Match", 0.3f, true, false, 0);
					 }, 1000);
				}	
				MySprite.Activate(shineParticle.gameObject);
			}
			
			if (animationSpeed <= 0.35f && !showFrontCard) {
				TweenAlpha.Begin(frontCard.gameObject, 3f, 1, 0);
				TweenAlpha.Begin(backCard, 5, 0, 0);
				showFrontCard = true;
			}

			// Exact comparison works because Mathf.Max returns the 0.1f floor itself.
			if (GetComponent<Animator>().speed == 0.1f) {
				GetComponent<Animator>().SetBool("stop spin", true);
				stopSpinAnimation = false;
				// Clearing stopSpinAnimation first means this block runs once per spin.
				MyTimer.setTimeout(delegate() {
					fakeCardsHaveShown = true;
					cardContainer.StartShowFakeCards();
				}, 500);
			}
		}
		
		private void OnCardSelected(UnityEngine.GameObject go)
		{
			// After a selection, only the selected card reacts, and only once the close button is
			// visible; every other click is ignored.
			if (cardContainer.HasSelectedCard() && isCardSelected && cardContainer.IsCloseButtonEnabled()) {
				cardContainer.CloseByClickACard(this);
				return;
			} else if (cardContainer.HasSelectedCard()) {
				return;
			}

			isCardSelected = true;
			MySprite.Activate(cardSelectParticle.gameObject);
			cardContainer.SelectCard(this);
			fxManager.Play("select_red_card", 0.3f, true, false, 0);
		}
    }
}
