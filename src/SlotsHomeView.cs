/*
 * Drives the slots home screen. It hides the home button in the "slo" zone, wires the back button,
 * and opens the settings and shop panels. It also loads each venue button's status in turn, and
 * the first status received supplies the free-coins frame's user status.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class SlotsHomeView : View
	{
		[Inject]
		public AssetContainer assetContainer{ get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public ISFSConfig sfsConfig { get; set; }

		[Inject]
		public SlotsManager SlotsManager { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher{ get; set; }

		public List<SlotsVenueHomeButtonView> HomeButtons = new List<SlotsVenueHomeButtonView>();

		public UIWidget HomeButton;
		public SlotsFreeCoinsHomeView SlotsFreeCoinsFrame;


		private int nextVenueIndexToLoaded;
		private bool isUserBindedToFreeCoins;

		public void Init ()
		{
			Render ();

			MyTimer.Defer (delegate
			{
				LoadVenues ();
			});

			LoadBaseGameObject ();
		}

		public void LoadBaseGameObject()
		{
			panelLoader
				.SetBaseGameObject (gameObject);

			// In the "slo" zone the back button asks for confirmation before quitting the
			// application. In any other zone it returns to the game home scene.
			VoidCallback callBack = delegate
			{
				if (sfsConfig.ZoneName () == "slo")
				{
					notificationPanelLauncher
					.Confirm(Trans.HomeButtons.quitApp, Application.Quit);
				}
				else
					sceneController
						.GoToHome ();

			};

			panelLoader.SetCallback (callBack);
			panelLoader.EnableBackButton ();
		}

		public void Render()
		{
			if (sfsConfig.ZoneName () == "slo")
				MySprite.Deactivate (HomeButton);
		}

		public void GoToGameHome()
		{
			// Does nothing in the "slo" zone, the same zone in which Render hides the home button.
			if (sfsConfig.ZoneName () == "slo")
				return;
			
			sceneController
				.GoToHome ();
		}

		public void OpenSettings()
		{
			DefaultPanelLoaderModel loaderModel = new DefaultPanelLoaderModel ("Settings Panel");

			panelLoader
				.Go (loaderModel);
		}

		public void OpenBuyVip()
		{
			DefaultPanelLoaderModel loaderModel = new DefaultPanelLoaderModel ("Shop/Vip Shop Panel");

			panelLoader
				.Go (loaderModel);
		}

		public void OpenBuyCoins()
		{
			DefaultPanelLoaderModel loaderModel = new DefaultPanelLoaderModel ("Shop/Chip Shop Panel");

			panelLoader
				.Go (loaderModel);
		}

		public void GotoAvatarometer()
		{
			sceneController.GoToAvatarometer ();
		}

		/// <summary>
		/// Venues load one at a time. Each completed request binds its button, starts that button's
		/// own polling, increments the index and recurses, so request n + 1 is sent only after
		/// request n completes. Loading stops once the index passes the last button.
		/// </summary>
		private void LoadVenues()
		{
			if (nextVenueIndexToLoaded >= HomeButtons.Count)
				return;

			SlotsVenueHomeButtonView button = HomeButtons [nextVenueIndexToLoaded];

			SlotsManager.GetVenueStatus (button.SlotsVenue ())
				.Done (delegate(SlotVenueStatus status)
				{
					// Only the first venue status binds the free-coins frame; later statuses skip
					// this step.
					if (!isUserBindedToFreeCoins)
						SlotsFreeCoinsFrame.BindUserStatus (status.UserStatus);

					isUserBindedToFreeCoins = true;

					button.BindVenueStatus (status);
					button.RequestVenueStatus ();

					nextVenueIndexToLoaded += 1;
					LoadVenues ();
				});
		}

	}
}
