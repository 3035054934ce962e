/*
 * Loads a locale-specific asset bundle for the more-games atlas and opens store pages for other
 * games. Init calls LoadATlas, which picks the bundle by locale and starts a 200 ms timer to show
 * a loading panel. FixedUpdate reports bundle progress until OnAssetLoaded sets the loaded flag.
 * OnAssetLoaded then points the atlas at the bundle's prefab, cancels the timer and hides both
 * loaders. Each game button passes a short alias to GoToGame, which builds the URL for the current
 * platform.
 */
using UnityEngine;

namespace CoreNS
{
	public class MoreGamesView : strange.extensions.mediation.impl.View
	{
		public const string RESOURCES_NAME = "More Games Panel";

		public UIAtlas AtlasRef;
		public GameObject Loader;

		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }
		[Inject]
		public ISession session { get; set; }
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher { get; set; }
		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		public void Init ()
		{
			LoadATlas ();
		}

		IAssetsBundleWrapper assetsBundleWrapper;
		bool isAssertsLoaded;
		/// <summary>
		/// Progress is pushed only between the start of the load and OnAssetLoaded.
		/// </summary>
		void FixedUpdate ()
		{
			if (assetsBundleWrapper == null || isAssertsLoaded) {
				return;
			}

			loaderPanelLauncher.UpdateLoadingProgress (assetsBundleWrapper.Progress ());
		}

        /// <summary>
        /// Each button method passes its fixed alias unchanged to the platform URL helpers.
        /// </summary>
        public void GoToGameBrisca()
		{
            GoToGame("bri");
        }

        public void GoToGame8Ball()
		{
            GoToGame("ba8");
        }

        public void GoToGame9Ball()
		{
            GoToGame("ba9");
        }

        public void GoToGameFrenchBilliards()
		{
            GoToGame("car");
        }

        public void GoToGameDominoes()
		{
            GoToGame("dom");
        }

        public void GoToGameCheckers()
		{
            GoToGame("che");
        }

        public void GoToGameConnect4()
		{
            GoToGame("co4");
        }

        public void GoToGameParchis()
		{
            GoToGame("par");
        }

        public void GoToGameChess()
		{
            GoToGame("css");
        }

        public void GoToGameTute()
		{
            GoToGame("tut");
        }

		private void LoadATlas ()
		{
			var language = session.Settings.Language;
			var normalizer = new LanguageNormalizer ();
            var locale = normalizer.TranslateToLocale(language);

			isAssertsLoaded = false;

			// Only es and pt have their own bundles; every other locale loads the en bundle.
			if (locale == "es" || locale == "pt") {
				assetsBundleWrapper = assetsBundleManager.LoadAssetBundle ("moregames-" + locale, appConfig.AppCacheVersion, OnAssetLoaded);
			} else {
				assetsBundleWrapper = assetsBundleManager.LoadAssetBundle ("moregames-en", appConfig.AppCacheVersion, OnAssetLoaded);
			}

			// The loading panel appears only if the bundle takes longer than 200 ms. OnAssetLoaded
			// cancels this timer.
			loadingTimerId = MyTimer.setTimeout (delegate() {
				loaderPanelLauncher.ShowLoading();
			}, loadTime_ms);
		}

		int loadingTimerId = -1;
		const int loadTime_ms = 200;
		private void OnAssetLoaded (IAssetsBundleWrapper wrapper)
		{
			isAssertsLoaded = true;

			// The locale is worked out again here and must pick the same language as LoadATlas, or
			// the prefab name would not match the loaded bundle.
			var language = session.Settings.Language;
			var normalizer = new LanguageNormalizer ();
			var locale = normalizer.TranslateToLocale (language);

            GameObject gameObject;

            if (locale == "es")
            {
				gameObject = wrapper.GetAsset<GameObject>("more-games-es.prefab");
			}
			else if (locale == "pt")
			{
				gameObject = wrapper.GetAsset<GameObject>("more-games-pt.prefab");
			}
			else
			{
				gameObject = wrapper.GetAsset<GameObject>("more-games-en.prefab");
			}

            // This sets the NGUI reference atlas's replacement to the atlas in the bundle. Sprites
            // that use AtlasRef then draw from the localized atlas.
            AtlasRef.replacement = gameObject.GetComponent<UIAtlas> ();

            MyTimer.clearTimeout(loadingTimerId);
            HideLoader();
            loaderPanelLauncher.HideLoading();
		}

		private void HideLoader()
		{
			MySprite.Deactivate(Loader);
		}

        private void GoToGame (string gameAlias)
        {
            // If neither platform check matches, the URL stays empty. If both matched, the iOS URL
            // would win because it is assigned last.
            string url = string.Empty;
            if (platformInfo.IsAndroid()) {
                url = AndroidGameUrl.GetAppUrl (gameAlias);
            }
            if (platformInfo.IsIos()) {
                url = IosGameUrl.GetAppUrl (gameAlias);
            }
            Application.OpenURL (url);
        }
	}
}
