/*
 * Shows the level-up banner with the new level drawn from digit sprites, spinning rays, particles
 * and a counting prize. ShowPrize stores the finish callback, dims the background and after 150 ms
 * plays a sound and renders; the content layer drops in from above, then the prize counts up and
 * the close button pops in. Close runs Hide, which reverses the tweens, stops the rays loop and
 * calls the stored callback once the layer has left.
 */
using strange.extensions.mediation.impl;
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using UnityEngine;

namespace CoreNS
{
	public class SlotsLevelUpBannerView : View
	{
		[Inject]
		public SlotsViewContainer ViewContainer { get; set; }
		[Inject]
		public IBlurManager BlurManager { get; set; }
		[Inject]
		public IFXManager fxManager { get; set; }
		[Inject]
		public IPlatformInfo PlatformInfo { get; set; }

		public UISprite number_1_1;
		public UISprite number_2_1;
		public UISprite number_2_2;
		public UISprite number_3_1;
		public UISprite number_3_2;
		public UISprite number_3_3;
		public UILabel PrizeWinMessage;
		public LabelNumberAnimated prizeWin;
		public GameObject chipsParticles; 
		public ParticleSystem confetiParticles;
		public UIWidget layerContainer;
		public UIWidget rays;
		public UIWidget closeButton;
		public UISprite blackBg;

		/// <summary>
		/// Callback from the last ShowPrize, invoked by Hide after the exit slide; a later
		/// ShowPrize replaces it.
		/// </summary>
		private Action onFinish;
		/// <summary>
		/// Latest tween of the endless rays loop, cancelled when hiding.
		/// </summary>
		private LTDescr raysAnimation;

		public void Init()
		{
			ViewContainer.levelUpBannerView = this;
			ResetPositions();
			MySprite.Deactivate(chipsParticles);
			MySprite.Deactivate(this);
		}

		public void ShowPrize(int level, int prize, Action onFinish = null)
		{
			this.onFinish = onFinish;
			MySprite.Activate(this);
			if (blackBg != null) {
				blackBg.alpha = 0.01f;
				TweenAlpha.Begin(blackBg.gameObject, 0.3f, 0.3f, 0);
			}
			ResetPositions();
			MyTimer.setTimeout(delegate() {
				fxManager.Play("Level Up After Match", 0.8f, false, false, 0);
				Render(level, prize);
			}, 150);
		}

		public void Close()
		{
			Hide(onFinish);
		}

		public void ShareOnFacebook()
		{
		}


		private void Render(int level, int prize)
		{
			ResetPositions();
			RenderNumbers(level);
			RotateRays();
			// The prize counter and close button wait until the 0.6 s drop from 761 to -70
			// completes.
			LeanTween.moveLocalY(layerContainer.gameObject, -70, 0.6f).setEase(LeanTweenType.easeOutExpo).setOnComplete(delegate() {
				prizeWin.UpdateValue(prize);
				LeanTween.scale(closeButton.gameObject, new UnityEngine.Vector3(1, 1, 1), 1).setEaseOutBounce();
			});
			MySprite.setScaleXY(rays.gameObject, 1, 1, 0.6f);
			PrizeWinMessage.text = Trans.Vars(Trans.Slots.level_up_prize, new Dictionary<string, string>() { 
				{ "coins", prize.ToString() }
			});

			MySprite.Deactivate(chipsParticles);
			MyTimer.setTimeout(delegate() {
				MySprite.Activate(chipsParticles);
			}, 800);

			MySprite.Deactivate(confetiParticles);
			MySprite.Activate(confetiParticles);
			confetiParticles.Play();
			TweenAlpha.Begin(confetiParticles.gameObject, 0, 1, 0);
		}
		
		private void ResetPositions()
		{
			MySprite.Deactivate(chipsParticles);
			MySprite.setScaleXY(closeButton.gameObject, 0, 0, 0);
			MySprite.setScaleXY(rays.gameObject, 0, 0, 0);
			MySprite.setY(layerContainer, 761);
			prizeWin.forceValue(0);
		}

		private void RenderNumbers(int level)
		{
			MySprite.Deactivate(number_1_1);
			MySprite.Deactivate(number_2_1);
			MySprite.Deactivate(number_2_2);
			MySprite.Deactivate(number_3_1);
			MySprite.Deactivate(number_3_2);
			MySprite.Deactivate(number_3_3);
			// Picks the sprite set by digit count: level 7 uses one sprite named level-number-7;
			// 42 uses two showing 4 and 2; 105 and above use three, so only the first three digits
			// of a larger level are drawn.
			if (level < 10) {
				RenderNumber(number_1_1, level);
			} else if (level > 99) {
				// Each digit character is turned back into an int to build its sprite name.
				RenderNumber(number_3_1, int.Parse(string.Empty + level.ToString()[0]));
				RenderNumber(number_3_2, int.Parse(string.Empty + level.ToString()[1]));
				RenderNumber(number_3_3, int.Parse(string.Empty + level.ToString()[2]));
			} else {
				RenderNumber(number_2_1, int.Parse(string.Empty + level.ToString()[0]));
				RenderNumber(number_2_2, int.Parse(string.Empty + level.ToString()[1]));
			}
		}

		private void RenderNumber(UISprite numberSprite, int number)
		{
			MySprite.Activate(numberSprite);
			numberSprite.spriteName = "level-number-" + number;
		}

		private void RotateRays()
		{
			MySprite.setRotation(rays.gameObject, 0);
			Action rotation2 = null;
			// Rotates 0 to 179.99 degrees over 4 s, jumps to -179.99, which looks the same, and
			// rotates back to 0, each half starting the other on completion, giving an endless
			// turn.
			Action rotation1 = delegate {
				raysAnimation = LeanTween.rotateZ(rays.gameObject, 179.99f, 4).setOnComplete(rotation2);
			};
			rotation2 = delegate {
				MySprite.setRotation(rays.gameObject, -179.99f);
				raysAnimation = LeanTween.rotateZ(rays.gameObject, 0, 4).setOnComplete(rotation1);
			};
			rotation1();
		}

		private void Hide(Action onFinish)
		{
			MySprite.setScaleXY(rays.gameObject, 0, 0, 0.6f);
			confetiParticles.Stop();
			confetiParticles.Clear();
			TweenAlpha.Begin(confetiParticles.gameObject, 0.5f, 0, 0);
			if (blackBg != null) {
				TweenAlpha.Begin(blackBg.gameObject, 0.3f, 0.01f, 0);
			}
			// Only after the 0.6 s exit slide does the banner reset, deactivate, stop the rays and
			// call onFinish.
			LeanTween.moveLocalY(layerContainer.gameObject, 761, 0.6f).setEase(LeanTweenType.easeOutExpo).setOnComplete(delegate() {
				ResetPositions();
				MySprite.Deactivate(this);
				if (raysAnimation != null) {
					raysAnimation.cancel(rays.gameObject);
				}
				if (onFinish != null) {
					onFinish();
				}
			});
		}
    }
}
