/*
 * Shows one venue on the home screen: its logo, its download state and its jackpot. It polls the
 * venue status, and on press either enters the venue or starts downloading its bundles. A venue
 * counts as downloaded when the cache check passes for the generated bundle name and the cache
 * version read in Init. While a download runs, FixedUpdate re-renders on every fixed step so the
 * progress bar follows the load.
 */
using System;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsVenueHomeButtonView : View
	{
		private const int UPDATE_STATUS_MILLIS = 5000;

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }

		[Inject]
		public SlotsAssetsNameGenerator slotsAssetsNameGenerator { get; set; }

		[Inject]
		public SlotsManager SlotsManager { get; set; }

		[Inject]
		public IFXManager FxManager { get; set; }


		public UISlider DowsloadSlider;
		public UIWidget LevelLock;
		public UILabel LevelLockLabel;
		public UIWidget DownloadIcon;
		public UIWidget JackpotWidget;
		public LabelNumberAnimated JackpotLabel;

		public UISprite venueIcon;
		public UIWidget DowsloadBarWidget;
		public SlotVenueStatus slotsvenueStatus{ get; private set; }

		/// <summary>
		/// Set per instance. The default "no-venue" is logged as an error in Init but is still used
		/// for the logo sprite and the SlotsVenue.
		/// </summary>
		public string venueName = "no-venue";

		private SlotsVenue slotsVenue;

		private bool isLoadingVenue;
		private IAssetsBundleWrapper assetBundleWrapper;

		private int AppCacheVersion;

		private System.Random rnd;

		public void Init ()
		{
			if (venueName == "no-venue")
				Log.Error (name + " has no venue name");

			rnd = new System.Random ((int)DateTime.Now.Ticks);

			AppCacheVersion = appConfig.AppCacheVersion;
			slotsVenue = new SlotsVenue (venueName);

			Render ();
		}

		public SlotsVenue SlotsVenue()
		{
			return slotsVenue;
		}

		public void BindVenueStatus(SlotVenueStatus slotsvenueStatus)
		{
			this.slotsvenueStatus = slotsvenueStatus;
			Render ();
		}

		/// <summary>
		/// Waits 5000 ms plus a random 0 to 1999 ms, requests the status, and then reschedules
		/// itself 200 ms later without waiting for the response. Successive requests are therefore
		/// 5.2 to 7.2 s apart. A response for a different venue name is discarded.
		/// </summary>
		public void RequestVenueStatus()
		{
			int randomMillis = UPDATE_STATUS_MILLIS + rnd.Next(0, 2000);

			MyTimer.setTimeout (delegate
			{
				SlotsManager
					.GetVenueStatus(slotsVenue)
					.Done (delegate (SlotVenueStatus status)
					{
						if (status.SharedStatus.Venue != slotsVenue.Name)
							return;

						BindVenueStatus(status);
					});

				MyTimer.setTimeout (RequestVenueStatus, 200);

			}, randomMillis);

		}

		void FixedUpdate () {

			venueIcon.MakePixelPerfect ();

			if (isLoadingVenue)
				Render ();
		}

		public void Render()
		{
			venueIcon.spriteName = "slots-logo-" + venueName;
			venueIcon.MakePixelPerfect ();

			MySprite.Deactivate (DowsloadBarWidget);
			MySprite.Deactivate (LevelLock);
			MySprite.Deactivate (DownloadIcon);

			// A cached bundle shows no download UI. Otherwise RenderVenuePending shows either the
			// progress bar or the download icon.
			bool cached = assetsBundleManager.isCached (AssetsBundleName (), AppCacheVersion);

			if (cached)
				RenderVenueLoaded ();
			else
				RenderVenuePending ();

			RenderJackpot ();
		}

		private string AssetsBundleName()
		{
			return slotsAssetsNameGenerator.generate (slotsVenue);
		}

		private string AssetsBundleSoundName()
		{
			return slotsAssetsNameGenerator.generateSound (slotsVenue);
		}

		private void RenderJackpot()
		{
			if (slotsvenueStatus == null)
			{
				// Until a status arrives, the jackpot widget is made transparent at once. It fades
				// in over 0.3 s when a status is rendered while the label text is still empty.
				TweenAlpha.Begin (JackpotWidget.gameObject, 0, 0);
			}
			else
			{
				if (JackpotLabel.TextValue () == string.Empty)
					TweenAlpha.Begin (JackpotWidget.gameObject, 0.3f, 1);

				JackpotLabel.UpdateValue (slotsvenueStatus.SharedStatus.Jackpot);
			}
		}

		private void RenderVenueLoaded()
		{
			MySprite.Deactivate (DowsloadBarWidget);
			MySprite.Deactivate (LevelLock);
			MySprite.Deactivate (DownloadIcon);
		}

		private void RenderVenuePending()
		{
			if (isLoadingVenue)
			{
				MySprite.Activate (DowsloadBarWidget);
				// Progress is read from the wrapper stored in StartLoadVenue, which is the sound
				// bundle's wrapper.
				DowsloadSlider.sliderValue = assetBundleWrapper.Progress ();
			}
			else
			{
				MySprite.Deactivate (DowsloadBarWidget);
				MySprite.Activate (DownloadIcon);
			}
		}

		public void OnPressButton()
		{
			// A cached venue plays the select sound and switches scene after 600 ms. An uncached
			// one starts a download, and further presses do nothing while that download runs.
			bool cached = assetsBundleManager.isCached (AssetsBundleName (), AppCacheVersion);

			if (cached)
			{
				FxManager.Play ("slots-home-select-venue", 1);

				MyTimer.setTimeout (delegate
				{
					sceneController.GoToSlotsVenue (slotsVenue.Name);
				}, 600);
			}
			else if (!isLoadingVenue)
				StartLoadVenue ();
		}

		private void StartLoadVenue()
		{
			isLoadingVenue = true;

			// Both bundles are requested, but only the sound bundle's wrapper is kept. Only its
			// completion clears isLoadingVenue; the main bundle's callback is empty.
			assetsBundleManager.LoadAssetBundle (AssetsBundleName (), AppCacheVersion, 
				delegate(IAssetsBundleWrapper assetBundleWrapper) { });
			
			this.assetBundleWrapper = assetsBundleManager
				.LoadAssetBundle (AssetsBundleSoundName (), AppCacheVersion, OnVenueLoaded);
		}

		private void OnVenueLoaded (IAssetsBundleWrapper assetBundleWrapper)
		{
			isLoadingVenue = false;

			Render ();
		}

	}
}
