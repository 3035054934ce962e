/*
 * Animates a win star: Init shrinks it and scales its rotation and scale durations by factors
 * drawn from the public seed, InitAnimation sets a flag and starts looping tweens, and
 * FinishAnimation clears the flag. Every callback checks the flag before starting its next tween,
 * so after FinishAnimation the running tweens finish and no new ones begin. Init reads seed, so
 * seed must be assigned before Init runs.
 */
using System;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class StarWinMiniSlots : View
    {
        public int seed;
        private bool animationEnabled;

        #region Rotation

        private float TIME_ROTATION = 1.4f;

        #endregion

        #region Scale

        private float TIME_SCALE = 0.7f;

        #endregion

        public void Init()
        {
            MySprite.setScaleXY(gameObject, 0.01f, 0.01f);

            var random = new Random(seed);
            var nextDouble = 1.1f - 0.2f * (float)random.NextDouble();
            TIME_ROTATION *= nextDouble;

            // The factor lies in (0.9, 1.1], so the 0.7 s scale time ends up between 0.63 s and
            // 0.77 s.
            random = new Random(seed + 1);
            nextDouble = 1.1f - 0.2f * (float)random.NextDouble();
            TIME_SCALE *= nextDouble;
        }

        public void InitAnimation()
        {
            animationEnabled = true;
            Animate();
        }

        public void FinishAnimation()
        {
            animationEnabled = false;
        }

        #region Animation

        private void Animate()
        {
            #region Rotation

            Action rotation2 = () => { };
            Action rotation1 = () =>
            {
                if (animationEnabled)
                    LeanTween.rotateZ(gameObject, 180 - 0.01f, TIME_ROTATION).setOnComplete(rotation2);
            };
            rotation2 = () =>
            {
                // This reset runs even with the flag cleared, so a star stopped here rests at just
                // under -180 degrees.
                MySprite.setRotation(gameObject, -(180 - 0.01f));
                if (animationEnabled)
                    LeanTween.rotateZ(gameObject, 0, TIME_ROTATION).setOnComplete(rotation1);
            };
            rotation1();

            #endregion

            #region Scale

            Action scaleX2 = () => { };
            Action scaleX1 = () =>
            {
                if (animationEnabled)
                    LeanTween.scaleX(gameObject, 1, TIME_SCALE).setOnComplete(scaleX2);
            };
            scaleX2 = () =>
            {
                // Scale pulses between 1 and 0.3 and returns to scaleX1, looping for as long as
                // the flag stays set.
                if (animationEnabled)
                    LeanTween.scaleX(gameObject, 0.3f, TIME_SCALE).setOnComplete(scaleX1);
            };
            scaleX1();

            Action scaleY2 = () => { };
            Action scaleY1 = () =>
            {
                if (animationEnabled)
                    LeanTween.scaleY(gameObject, 1, TIME_SCALE).setOnComplete(scaleY2);
            };
            scaleY2 = () =>
            {
                if (animationEnabled)
                    LeanTween.scaleY(gameObject, 0.3f, TIME_SCALE).setOnComplete(scaleY1);
            };
            scaleY1();

            #endregion
        }

        #endregion
    }
}
