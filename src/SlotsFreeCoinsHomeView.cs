/*
 * Shows one of three free-coin panels for the bound user status: coins already held, a countdown
 * to the next free coins, or a prompt to collect them. Render runs from Init, on each
 * BindUserStatus and on every FixedUpdate, which keeps the countdown ticking. With no status
 * bound, the whole view is hidden.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class SlotsFreeCoinsHomeView : View
	{
		public SlotsUserStatus userStatus;
		public UIWidget nextFreeCoinsContainer;
		public UIWidget getFreeCoinsContainer;
		public UIWidget hasFreeCoinsContainer;
		public UILabel timerLabel;
		public UILabel coinsLabel;
		public SlotsFreeCoinsChooseChestView freeCoinsChest;

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public ILoaderPanelLauncher LoaderPanelLauncher { get; set; }

		public void Init ()
		{
			Render ();
		}

		public void BindUserStatus(SlotsUserStatus userStatus)
		{
			this.userStatus = userStatus;
			Render ();
		}

		public void RequestFreeCoins()
		{
			// The chest picker opens only when a status is bound and it reports no free coins
			// held.
			if (userStatus == null || userStatus.HasFreeCoins())
				return;

			freeCoinsChest
				.Show ();
		}

		public void Render()
		{
			// The view re-activates itself and hides all three containers first. The branches
			// below then activate the one that applies.
			MySprite.Activate (this);

			MySprite.Deactivate (nextFreeCoinsContainer);
			MySprite.Deactivate (getFreeCoinsContainer);
			MySprite.Deactivate (hasFreeCoinsContainer);

			if (userStatus == null) {
				RenderNoUserStatus ();
				return;
			}

			if (userStatus.HasFreeCoins ())
				RenderHaveFreeCoins ();

			if (!userStatus.HasFreeCoins ()) {
				if (userStatus.SecondsToNextFreeCoins () > 0)
					RenderTimer ();
				else
					RenderGetFreeCoins ();
			}
		}

		void FixedUpdate()
		{
			Render ();
		}

		void RenderGetFreeCoins()
		{
			MySprite.Activate (getFreeCoinsContainer);
		}

		void RenderTimer()
		{
			// Only Hours, Minutes and Seconds are shown, so whole days are dropped. For example,
			// 90061 s (1 day, 1 h, 1 min, 1 s) reads 01:01:01.
			TimeSpan timeSpan = TimeSpan.FromSeconds(userStatus.SecondsToNextFreeCoins());

			int hours = Math.Max (0, timeSpan.Hours);
			int minutes = Math.Max (0, timeSpan.Minutes);
			int seconds = Math.Max (0, timeSpan.Seconds);

			string timerString = String.Format("{0:D2}:{1:D2}:{2:D2}", hours, minutes, seconds);

			timerLabel.text = timerString;

			MySprite.Activate (nextFreeCoinsContainer);
		}

		void RenderHaveFreeCoins()
		{
			MySprite.Activate (hasFreeCoinsContainer);

			coinsLabel.text = MyUtils.NumberToPoints (userStatus.FreeCoins.Amount);
		}

		void RenderNoUserStatus()
		{
			MySprite.Deactivate (this);
		}
	}
}
