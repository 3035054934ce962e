/*
 * Holds the parts of a particle score effect. On Init it registers itself in the shared view
 * container, logs each missing reference, and parks the particle container at the start marker
 * with the particle stopped.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
     public class SlotsScoreEffectView : View {

        const float ANIMATION_SECONDS = 2f;

        [Inject] public SlotsViewContainer ViewContainer { get; set;}

        public StaticPanel staticPanel;
        public UIWidget initialPosition;
        public UIWidget finalPosition;
        public UIWidget particleContainer;
        public ParticleSystem particle;

        public void Init() {
            ViewContainer.SlotsScoreEffectView = this;
            // Missing references are only logged; ResetPositions still runs afterwards and uses
            // them.
            if(initialPosition == null) Log.Error("SlotsScoreEffectView initialPosition not found");
            if(finalPosition == null) Log.Error("SlotsScoreEffectView finalPosition not found");
            if(particleContainer == null) Log.Error("SlotsScoreEffectView particleContainer not found");
            if(particle == null) Log.Error("SlotsScoreEffectView particle not found");
            ResetPositions();
        }

        public void Animate() {
        }

        private void ResetPositions() {
            // Copies the start marker's X and Y so the effect begins at that marker.
            float initialX = MySprite.getX(initialPosition);
            float initialY = MySprite.getY(initialPosition);
            MySprite.setXY(particleContainer, initialX, initialY);
            staticPanel.DisableStatic(1000);
            particle.Stop();
        }
     }
}
