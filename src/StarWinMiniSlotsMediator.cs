/*
 * Mediator that receives the StarWinMiniSlots view by injection and, on registration, runs its
 * Init to shrink the star and set its timings.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class StarWinMiniSlotsMediator : EventMediator
    {
        [Inject]
        public StarWinMiniSlots view { get; set; }

        public StarWinMiniSlotsMediator()
        {
        }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
