/*
 * Starts the venue context, with auto startup, when this component wakes.
 */
using UnityEngine;

namespace CoreNS
{
    public class SlotsVenueSceneStrange : ContextViewBase
    {
        void Awake() {
            context = new SlotsVenueContext(this, true);
            context.Start();
        }
    }
}
