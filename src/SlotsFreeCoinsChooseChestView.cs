/*
 * Runs a modal where the player picks one of three chests for free coins. Show resets every chest,
 * shine and particle, then slides the modal up. A ChooseChest handler records the matching chest,
 * shine and particles and calls RequestFreeCoins, which makes FixedUpdate shake the chest and asks
 * SlotsManager for the free spin a second later. OnGetFreeCoins opens the chest, animates the
 * coins and a rotating shine, and schedules Hide, which slides the modal down and deactivates it.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class SlotsFreeCoinsChooseChestView : View
	{
		public UISprite modal;
		public UISprite bg;

		public UISprite chest1;
		public UISprite chest2;
		public UISprite chest3;

		public UISprite shine1;
		public UISprite shine2;
		public UISprite shine3;

		public ParticleSystem selectChestParticle1;
		public ParticleSystem selectChestParticle2;
		public ParticleSystem selectChestParticle3;

		public ParticleSystem selectShineChestParticle1;
		public ParticleSystem selectShineChestParticle2;
		public ParticleSystem selectShineChestParticle3;

		public LabelNumberAnimated coinsLabel;
		public UISprite CoinsBg;
		public ParticleSystem chipsParticle;
		public ParticleSystem confetiParticle;

		public SlotsFreeCoinsHomeView SlotsFreeCoinsHomeView;

		/// <summary>
		/// Blocks a second pick while one is in progress. It is cleared only in Show and Hide.
		/// </summary>
		private bool choosingChest;
		private UISprite choosedChest;
		private UISprite choosedShine;

		private ParticleSystem choosedSelectChestParticle;
		private ParticleSystem choosedSelectShineChestParticle;

		/// <summary>
		/// Keeps the latest shine rotation tween so that Hide can pause the endless rotation loop.
		/// </summary>
		private LTDescr shineAnimation;

		private bool shakeChoosedChest;
		private float initialChoosedChestX;
		private float initialChoosedChestY;

		private System.Random rnd = new System.Random ();

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public ILoaderPanelLauncher LoaderPanelLauncher { get; set; }

		[Inject]
		public SlotsManager SlotsManager{ get; set; }

		[Inject]
		public IFXManager fxManager{ get; set; }

		public void Init ()
		{
			// Starts the modal at y -750, the same position Hide slides it back to, and keeps the
			// view inactive until Show.
			MySprite.setY (modal, -750f);
			MySprite.Deactivate (this);
		}

		public void Show ()
		{
			choosingChest = false;
			shakeChoosedChest = false;

			MySprite.Activate (gameObject);
			MySprite.Deactivate (chipsParticle);
			MySprite.Deactivate (confetiParticle);

			MySprite.Deactivate (shine1);
			MySprite.Deactivate (shine2);
			MySprite.Deactivate (shine3);

			MySprite.Deactivate (selectChestParticle1);
			MySprite.Deactivate (selectChestParticle2);
			MySprite.Deactivate (selectChestParticle3);

			MySprite.Deactivate (selectShineChestParticle1);
			MySprite.Deactivate (selectShineChestParticle2);
			MySprite.Deactivate (selectShineChestParticle3);

			chest1.spriteName = "free-slot-chips-chest-closed";
			chest2.spriteName = "free-slot-chips-chest-closed";
			chest3.spriteName = "free-slot-chips-chest-closed";
			
			chest1.MakePixelPerfect ();
			chest2.MakePixelPerfect ();
			chest3.MakePixelPerfect ();

			coinsLabel.forceValue (0);

			bg.alpha = 0;
			CoinsBg.alpha = 0;

			// The background fades to alpha 0.3 over 0.3 s while the modal rises to y 0 over half
			// a second.
			TweenAlpha.Begin (bg.gameObject, 0.3f, 0.3f);

			LeanTween
				.moveLocalY (modal.gameObject, 0, 0.5f)
				.setEaseOutCubic ();
		}

		public void ChooseChest1()
		{
			// Each chest handler ignores clicks while a pick is pending, so only the first chest
			// clicked leads to a request.
			if (choosingChest) return;

			choosedChest = chest1;
			choosedShine = shine1;
			choosingChest = true;

			choosedSelectChestParticle = selectChestParticle1;
			choosedSelectShineChestParticle = selectShineChestParticle1;

			RequestFreeCoins ();
		}

		public void ChooseChest2 ()
		{
			if (choosingChest) return;

			choosedChest = chest2;
			choosedShine = shine2;
			choosingChest = true;

			choosedSelectChestParticle = selectChestParticle2;
			choosedSelectShineChestParticle = selectShineChestParticle2;

			RequestFreeCoins ();
		}

		public void ChooseChest3 ()
		{
			if (choosingChest) return;

			choosedChest = chest3;
			choosedShine = shine3;
			choosingChest = true;

			choosedSelectChestParticle = selectChestParticle3;
			choosedSelectShineChestParticle = selectShineChestParticle3;

			RequestFreeCoins ();
		}

		void FixedUpdate()
		{
			if (!shakeChoosedChest || choosedChest == null) return;

			// rnd.Next(0, 4) yields 0 to 3, so each axis is offset by -2 to 1 from the saved
			// origin on every fixed step.
			float x = initialChoosedChestX + (rnd.Next (0, 4) - 2);
			float y = initialChoosedChestY + (rnd.Next (0, 4) - 2);

			MySprite.setXY (choosedChest, x, y);
		}

		private void RequestFreeCoins()
		{
			fxManager
				.Play("select_red_card", 0.3f, true);

			shakeChoosedChest = true;

			initialChoosedChestX = MySprite.getX (choosedChest);
			initialChoosedChestY = MySprite.getY (choosedChest);

			MySprite.Activate (choosedSelectChestParticle);

			// The free spin request is sent after 1000 ms. Its result is passed to OnGetFreeCoins.
			MyTimer.setTimeout (delegate
			{
				SlotsManager
					.GetFreeSpin()
					.Done(OnGetFreeCoins);

			}, 1000);
		}

		private void OnGetFreeCoins(SlotFreeCoinsResult result)
		{
			MySprite.Activate (choosedSelectShineChestParticle);

			// After 300 ms the shake stops. The chest is swapped to the open sprite and put back
			// at the origin saved in RequestFreeCoins, and the shine is shown at scale zero.
			MyTimer.setTimeout (delegate
			{
				shakeChoosedChest = false;
				MySprite.Activate (choosedShine);

				coinsLabel.UpdateValue (result.FreeCoins);
				choosedChest.spriteName = "free-slot-chips-chest-open";
				choosedChest.MakePixelPerfect ();

				MySprite.setXY (choosedChest, initialChoosedChestX, initialChoosedChestY);
				MySprite.setScaleXY (choosedShine, 0f, 0f);

				TweenAlpha.Begin (CoinsBg.gameObject, 0.3f, 1f);

				fxManager
					.Play("Level Up After Match", 0.8f);

				// In a deferred call the particles start, the shine scales from zero to full size
				// and begins rotating, and Hide is scheduled 5000 ms later.
				MyTimer.Defer (delegate
				{
					MySprite.Activate (chipsParticle);
					MySprite.Activate (confetiParticle);

					LeanTween
						.scale (choosedShine.gameObject, new Vector3 (1f, 1f, 1f), 0.5f)
						.setEaseOutCubic ();

					RotateRays (choosedShine);

					MyTimer.setTimeout (Hide, 5000);
				});

			}, 300);
		}

		/// <summary>
		/// Two actions restart each other on completion. rotation1 turns the shine to 179.99
		/// degrees over 5 s. rotation2 snaps it to -179.99 and turns it back to 0, and this repeats
		/// until Hide pauses the current tween. rotation2 is declared first so that rotation1
		/// captures the variable before its real body is assigned.
		/// </summary>
		void RotateRays(UISprite shine)
		{
			System.Action rotation2 = delegate {};

			System.Action rotation1 = delegate
			{
				shineAnimation = LeanTween
					.rotateZ (shine.gameObject, 179.99f, 5f)
					.setOnComplete (rotation2);
			};

			rotation2 = delegate 
			{
				MySprite.setRotation (shine.gameObject, -179.99f);

				shineAnimation = LeanTween
					.rotateZ (shine.gameObject, 0f, 5f)
					.setOnComplete (rotation1);
			};
			
			rotation1 ();
		}

		void Hide()
		{
			if (shineAnimation != null)
				shineAnimation.pause ();

			// Reverses Show: the background fades out, the modal slides back to -750, and the view
			// is deactivated only once that slide completes.
			choosingChest = false;
			TweenAlpha.Begin (bg.gameObject, 0.3f, 0f);

			LeanTween
				.moveLocalY (modal.gameObject, -750f, 0.5f)
				.setEaseOutCubic()
				.setOnComplete (delegate {
					MySprite.Deactivate (this);
				});
		}
	}
}
