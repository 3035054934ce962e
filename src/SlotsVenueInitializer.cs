/*
 * Opens the venue only after both its data and its assets are ready. Each Initialize method sets
 * its flag and calls TryInitializeVenue, so whichever runs second does the work, in either order.
 */
using UnityEngine;

namespace CoreNS
{
    public class SlotsVenueInitializer
    {
        private bool isVenueDataInitialized;
        private bool isVenueAssetsInitialized;

        [Inject]
        public SceneTransitionService sceneTransitionService { get; set; }

        public void InitializeData()
        {
            isVenueDataInitialized = true;

            TryInitializeVenue();
        }

        public void InitializeAssets()
        {
            isVenueAssetsInitialized = true;

            TryInitializeVenue();
        }


        private void TryInitializeVenue()
        {
            if (!isVenueAssetsInitialized || !isVenueDataInitialized)
                return;

            // Refreshes localization and sprites now, then again inside the deferred call once the
            // opening animation starts.
            I2.Loc.LocalizationManager.CurrentLanguage = I2.Loc.LocalizationManager.CurrentLanguage;

            SpriteLocationManager.UpdateAll();

            //delay the opening animation
            MyTimer.Defer(() =>
            {
                sceneTransitionService.OpenAnimation();
                I2.Loc.LocalizationManager.LocalizeAll(true);
                SpriteLocationManager.UpdateAll();
            });
        }
    } 
}
