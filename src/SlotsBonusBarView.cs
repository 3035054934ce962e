/*
 * Draws the bonus bar: a multiplier label, a percentage label and one stacked sprite per five
 * bonus points. Render reads the injected user status, hides surplus sprites and drops each shown
 * sprite from the start height into its slot with a tween, staggering only the sprites not yet in
 * place. Until EnableAnimationWhenRender is called, renders snap sprites into place silently;
 * afterwards a change in bonus plays a win sound.
 */
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using System.Linq;

namespace CoreNS
{
	public class SlotsBonusBarView : View
	{
		private const int ANIMATION_MILLIS = 1000;

		[Inject]
		public SlotsViewContainer viewContainer { get; set; }
		[Inject]
		public SlotsUserStatus UserStatus { get; set; }
		[Inject]
		public SlotsSoundManager SoundManager { get; set; }
		
		public UILabel multiplierLabel;
		public UILabel bonusLabel;
		public List <UISprite> bonusItems;
		public int initialAnimationPosition = 437;
		public int itemsDistance = 19;
		public bool bounceAnimation = true;
		
		/// <summary>
		/// Stays true until EnableAnimationWhenRender; while true, tweens get zero duration and
		/// delay, and no sound plays.
		/// </summary>
		private bool isFirstRender = true;
		private int lastBonus = -1;
		
		public void Init()
		{
			viewContainer.bonusBarView = this;
			ResetAllBonusItem();
		}

		public void EnableAnimationWhenRender()
		{
			isFirstRender = false;
		}

		public void Render()
		{
			float multiplier = this.UserStatus.BonusMultiplier;
			if (multiplier >= 100) {
				// Values of 100 or more drop the fraction, e.g. 123.7 shows as 123; smaller values
				// keep it.
				multiplier = (int)System.Math.Floor(multiplier);
			}
			multiplierLabel.text = multiplier.ToString();
			bonusLabel.text = UserStatus.Bonus + "%";

			// Integer division: a bonus of 37 gives 7 sprites.
			int bonusItemsToRender = this.UserStatus.Bonus / 5;
			
			HideItemsNotToBeRendered(bonusItemsToRender);
			
			// Starts at -1 so the first moving sprite gets delay slot 0; sprites already in place
			// reuse the current slot, clamped to 0 in AnimateItem.
			int delayIndex = -1;
			for (int i = 0; i < bonusItemsToRender; i++) {
				if (isItemToBeAnimated(i)) {
					delayIndex++;
				}
				AnimateItem(i, delayIndex);
			}
			
			for (int i = bonusItemsToRender; i < bonusItems.Count; i++) {
				ResetBonusItem(i);
			}
			
			if (!isFirstRender && lastBonus != this.UserStatus.Bonus) {
				this.SoundManager.PlayWin(0);
			}
			lastBonus = this.UserStatus.Bonus;
		
		}
		
		private bool isItemToBeAnimated(int index)
		{
			if (index >= bonusItems.Count) {
				return false;
			}
			
			UISprite bonusItem = bonusItems[index];
			int itemY = itemsDistance * index;
			float diff = System.Math.Abs(MySprite.getY(bonusItem) - itemY);
			return diff > 5;
		}
		
		private void HideItemsNotToBeRendered(int itemsToRender)
		{
			for (int i = itemsToRender; i < bonusItems.Count; i++) {
				MySprite.Deactivate(bonusItems[i]);
			}
		}
		
		private void AnimateItem(int index, int delayIndex)
		{
			if (index >= bonusItems.Count) {
				return;
			}
			
			UISprite bonusItem = bonusItems[index];
			int itemY = itemsDistance * index;
			float yDiff = initialAnimationPosition - itemY;
			// Fraction of the full drop still left, e.g. index 3: (437 - 57) / 437 ≈ 0.87 seconds.
			float durationFactor = 1f * (yDiff / initialAnimationPosition);
			
			MySprite.Activate(bonusItem);
			
			if (delayIndex < 0) {
				delayIndex = 0;
			}
			if (isFirstRender) {
				durationFactor = 0;
				delayIndex = 0;
			}
			LTDescr tween = LeanTween.moveLocalY (bonusItem.gameObject, itemY, 1f * durationFactor).setDelay (1f * delayIndex * 0.7f);
			if (bounceAnimation) {
				tween.setEase(LeanTweenType.easeOutBounce);
			} else {
				tween.setEase(LeanTweenType.easeOutCubic);
			}
		}
		
		private void ResetAllBonusItem()
		{
			for (int i = 0; i < bonusItems.Count; i++) {
				ResetBonusItem(i);
			}
		}
		
		private void ResetBonusItem(int index)
		{
			UISprite bonusItem = bonusItems[index];
			bonusItem.depth = index;
			MySprite.Deactivate(bonusItem);
			MySprite.setY(bonusItem, initialAnimationPosition, -1);
        }
    }
}
