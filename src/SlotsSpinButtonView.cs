/*
 * Drives the spin button's look and sound from touch callbacks. Press and touch-in show the
 * pressed sprite and mark the finger as over the button, and touch-out restores the normal sprite.
 * Release spins the venue only if the finger is still over the button. The collider can be
 * switched off to block input.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
    public class SlotsSpinButtonView : View {

        [Inject] public IFXManager fxManager { get; set;}
        [Inject] public SlotsViewContainer ViewContainer { get; set;}

        private AudioClip onPressSound;
        private AudioClip onReleaseSound;

        private BoxCollider2D collider;

        private UISprite sprite;

        private bool isOnHover = false;

        public void Init() {
            collider = GetComponent<BoxCollider2D>();
            onPressSound = MyResources.Load<AudioClip>("spin-button-press");
            onReleaseSound = MyResources.Load<AudioClip>("spin-button-release");
            ViewContainer.SlotsSpinButtonView = this;
            sprite = GetComponent<UISprite>();
        }

        private void RenderNormal() {
            sprite.spriteName = "button-spin-normal";
        }

        private void RenderPressed() {
            sprite.spriteName = "button-spin-pressed";
        }

        public void EnableCollider() {
            collider.enabled = true;
        }

        public void DisableCollider() {
            collider.enabled = false;
        }

        public void DoTouchIn() {
            Log.Trace("DO TOUCH IN");
            RenderPressed();
            isOnHover = true;
        }

        public void DoTouchOut() {
            // Because the reset is deferred, a release handled before the deferred call runs still
            // finds isOnHover true.
            MyTimer.Defer(delegate() {
                Log.Trace("DO TOUCH OUT");
                RenderNormal();
                isOnHover = false;
            });
        }

        public void DoOnPress() {
            Log.Trace("DO PRESS");
            isOnHover = true;
            RenderPressed();
            if(onPressSound != null) {
                fxManager.Play(onPressSound);
            }
        }

        public void DoOnRelease() {
            Log.Trace("DO RELEASE: " + isOnHover);
            RenderNormal();
            // A release after the finger has left only restores the sprite, with no sound and no
            // spin.
            if(!isOnHover) return;
            if(onReleaseSound != null) {
                fxManager.Play(onReleaseSound);
            }
            ViewContainer.SlotsVenueView.Spin();
        }
    }
}
