/*
 * Abstract base for console views: initialization, settings rendering and prize rendering.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public abstract class SlotsConsoleView : View
    {
        public abstract void Init();
        public abstract void RenderSettings();
        public abstract void RenderPrize();
    }
}
