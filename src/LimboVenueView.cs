/*
 * Sets the venue sprite from the loaded limbo configuration and centres the sprite when exactly
 * one A game mode exists.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class LimboVenueView : View
    {
        [Inject] public ILimboSession limboSession { get; set; }
        [Inject] public ApplicationConfiguration appConfig { get; set; }

        public void Init()
        {
            IConfigGame configuration = limboSession.LoadConfiguration();
            IVenue venue = configuration.GetVenue();
            this.UpdateVenueSprite(venue);
            this.UpdatePosition();
        }

        void UpdateVenueSprite(IVenue venue)
        {
            // The sprite name is built from the lower-cased venue name; for example, venue "Park"
            // gives "limbo-venue-park".
            this.GetComponent<UISprite>().spriteName = "limbo-venue-" + venue.Name.ToLower();
        }

        void UpdatePosition()
        {
            if (this.appConfig.GetGameModesA().Count == 1) {
                MySprite.setX(this.gameObject, 0, -1);
            }
        }
    }
}
