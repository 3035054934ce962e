/*
 * Animates a small star: Init shrinks it almost to nothing and scales its rotation and scale
 * durations by factors drawn from a seed, and Animate starts an endless spin plus one
 * grow-then-shrink on each axis. The tweens read the duration fields when they start, so Init must
 * run before Animate for the jitter to apply.
 */
using System;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class MiniStarMiniSlotsButton : View
    {
        public int seed;

        #region Rotation

        private float TIME_ROTATION = 1.4f;

        #endregion

        #region Scale

        private float TIME_SCALE = 1.2f;

        #endregion

        public MiniStarMiniSlotsButton()
        {
        }

        public void Init(int _seed)
        {
            seed = _seed;

            MySprite.setScaleXY(gameObject, 0.01f, 0.01f);

            var random = new Random(seed);
            // NextDouble is in [0, 1), so the factor lies in (0.9, 1.1]; for example 0.5 gives 1.0
            // and the 1.4 s rotation stays 1.4 s.
            var nextDouble = 1.1f - 0.2f * (float)random.NextDouble();
            TIME_ROTATION *= nextDouble;

            random = new Random(seed + 1);
            nextDouble = 1.1f - 0.2f * (float)random.NextDouble();
            TIME_SCALE *= nextDouble;
        }

        #region Animation

        public void Animate()
        {
            #region Rotation

            // rotation1 reads this variable only when it runs, after the reassignment below, so
            // the two callbacks keep calling each other forever.
            Action rotation2 = () => { };
            Action rotation1 = () => { LeanTween.rotateZ(gameObject, 180 - 0.01f, TIME_ROTATION).setOnComplete(rotation2); };
            rotation2 = () =>
            {
                // Just under -180 looks the same as just under 180, so the tween back to 0 keeps
                // turning the same way.
                MySprite.setRotation(gameObject, -(180 - 0.01f));
                LeanTween.rotateZ(gameObject, 0, TIME_ROTATION).setOnComplete(rotation1);
            };
            rotation1();

            #endregion

            #region Scale

            Action scaleX2 = () => { };
            Action scaleX1 = () => { LeanTween.scaleX(gameObject, 1, TIME_SCALE).setOnComplete(scaleX2); };
            // This callback starts no further tween, so each axis grows once and shrinks back
            // once.
            scaleX2 = () => { LeanTween.scaleX(gameObject, 0.01f, TIME_SCALE); };
            scaleX1();

            Action scaleY2 = () => { };
            Action scaleY1 = () => { LeanTween.scaleY(gameObject, 1, TIME_SCALE).setOnComplete(scaleY2); };
            scaleY2 = () => { LeanTween.scaleY(gameObject, 0.01f, TIME_SCALE); };
            scaleY1();

            #endregion
        }

        #endregion
    }
}
