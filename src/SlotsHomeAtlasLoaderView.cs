/*
 * Loads the home asset bundle and points each reference atlas at its replacement from that bundle.
 * It then opens the scene transition and loads the home sound bundle to start the music.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class SlotsHomeAtlasLoaderView: EventView
	{
		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }

		[Inject]
		public ApplicationConfiguration appConfig { get; set; }


		[Inject]
		public IFXManager fxManager { get; set; }

		[Inject]
		public SceneTransitionService sceneTransitionService { get; set; }
		

		public List<UIAtlas> refAtlases;
		public SlotsHomeView SlotsHomeView;

		IAssetsBundleWrapper wrapper;

		public void Init()
		{
			// ClosePosition is applied immediately and again in a deferred call, before the bundle
			// load starts.
			sceneTransitionService.ClosePosition ();

			MyTimer.Defer (delegate
			{
				sceneTransitionService.ClosePosition ();
			});

			wrapper = assetsBundleManager.LoadAssetBundle ("slots-home", appConfig.AppCacheVersion, OnAssetsLoaded);
		}

		void OnAssetsLoaded(IAssetsBundleWrapper wrapper)
		{
			wrapper
				.GetAssetNames()
				.ForEach(Log.Trace);

			// Atlas i takes the prefab numbered i + 1, so refAtlases[0] uses
			// "slots-home-1.prefab", refAtlases[1] uses "slots-home-2.prefab", and so on. One
			// prefab is expected per list entry.
			for (int i = 0; i < refAtlases.Count; i++)
			{
				int part = i + 1;

				UIAtlas atlas = wrapper
					.GetAsset<GameObject>("slots-home-" + part + ".prefab")
					.GetComponent<UIAtlas>();

				refAtlases[i].replacement = atlas;
			}

			MyTimer.Defer (delegate
			{
				sceneTransitionService.OpenAnimation ();
			});

			assetsBundleManager.LoadAssetBundle ("slots-home-sound", appConfig.AppCacheVersion, OnSoundAssetsLoaded);
		}

		void OnSoundAssetsLoaded(IAssetsBundleWrapper wrapper)
		{
			// A failure loading the audio prefab or reading music[0] is caught and only traced,
			// and the scene carries on without music.
			try
			{
				AssetAudioContainer info = wrapper
					.GetAsset <GameObject>("slots-home-audio.prefab")
					.GetComponent<AssetAudioContainer>();

				fxManager.PlayMusic(info.music[0], volume: 1);
			}
			catch
			{
				Log.Trace("ERROR OnSoundAssetsLoaded");
			}
		}
	}
}
