/*
 * Starts the slots home context when this Unity component wakes.
 */
using UnityEngine;

namespace CoreNS
{
    public class SlotsStrange : ContextViewBase {
        void Awake() {
            context = new SlotsContext(this, true);
            context.Start();
        }
    }
}
