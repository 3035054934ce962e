/*
 * Loads the venue's sprite atlas bundle, its sound bundle and the shared venue bundle in parallel.
 * It points the scene's reference atlases at the loaded atlases and gives the loaded audio
 * container to the sound manager. The three callbacks may finish in any order; each sets its own
 * flag. Asset initialization runs only after all three flags are set.
 */
using System;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
    public class SlotsVenueAtlasLoaderView : EventView {
        public List<UIAtlas> refAtlases;
        public List<UIAtlas> refSharedAtlases;
        public AssetAudioContainer audioContainer;

        [Inject]
        public IAssetsBundleManager assetsBundleManager { get; set; }

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public SlotsViewContainer ViewContainer { get; set; }

        [Inject]
        public SlotsConsoleStatus ConsoleStatus { get; set; }

        [Inject]
        public SlotsSoundManager SoundManager { get; set; }

        [Inject]
        public SlotsVenueInitializer VenueInitializer { get; set; }

        private bool venueAssetsLoaded;
        private bool sharedAssetsLoaded;
        private bool soundsAssetsLoaded;


        public void Init () {
            // Bundle names come from the lowercased venue name: a venue named Classic loads
            // slots-classic and slots-classic-sound.
            assetsBundleManager.LoadAssetBundle("slots-" + ConsoleStatus.Venue.Name.ToLower(),appConfig.AppCacheVersion,OnAssetsLoaded);
            assetsBundleManager.LoadAssetBundle("slots-" + ConsoleStatus.Venue.Name.ToLower() + "-sound",appConfig.AppCacheVersion,OnSoundAssetsLoaded);
            assetsBundleManager.LoadAssetBundle("slots-shared-venue",appConfig.AppCacheVersion,OnSharedAssetsLoaded);
        }

        private void OnSoundAssetsLoaded(IAssetsBundleWrapper wrapper){
            audioContainer = wrapper.GetAsset<GameObject>("slots-venue-audio.prefab").GetComponent<AssetAudioContainer>();
            SoundManager.Initialize(audioContainer);
            soundsAssetsLoaded =true;
            NewAssetLoaded();
        }

        private void OnAssetsLoaded(IAssetsBundleWrapper wrapper) {
            // Reference atlas i is replaced by the prefab numbered i+1. For venue Classic, index 0
            // maps to classic-1.prefab.
            for(var i = 0; i < refAtlases.Count; i++) {
                int value = i + 1;
                var atlas = wrapper.GetAsset<GameObject>(ConsoleStatus.Venue.Name.ToLower() + "-" + value + ".prefab").GetComponent<UIAtlas>();
                refAtlases[i].replacement = atlas;
                wrapper.GetAssetNames().ForEach(Log.Trace);
            }
            venueAssetsLoaded = true;
            NewAssetLoaded();
        }

        private void OnSharedAssetsLoaded(IAssetsBundleWrapper wrapper) {
            // Fixed positions: the list must hold at least five atlases, in the order three line
            // atlases, shared, bonus.
            refSharedAtlases[0].replacement = wrapper.GetAsset<GameObject>("slots-line-1.prefab").GetComponent<UIAtlas>();
            refSharedAtlases[1].replacement = wrapper.GetAsset<GameObject>("slots-line-2.prefab").GetComponent<UIAtlas>();
            refSharedAtlases[2].replacement = wrapper.GetAsset<GameObject>("slots-line-3.prefab").GetComponent<UIAtlas>();
            refSharedAtlases[3].replacement = wrapper.GetAsset<GameObject>("slots-shared-1.prefab").GetComponent<UIAtlas>();
            refSharedAtlases[4].replacement = wrapper.GetAsset<GameObject>("slots-bonus.prefab").GetComponent<UIAtlas>();
            sharedAssetsLoaded = true;
            NewAssetLoaded();
        }

        /// <summary>
        /// Called by each loader callback; only the call that finds all three flags set runs
        /// InitializeAssets.
        /// </summary>
        private void NewAssetLoaded() {
            if ( !sharedAssetsLoaded || !venueAssetsLoaded || !soundsAssetsLoaded) {
                return;
            }
            VenueInitializer.InitializeAssets();
        }

    }
}
