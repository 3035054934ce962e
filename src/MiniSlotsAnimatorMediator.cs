/*
 * Mediator for MiniSlotsAnimator. The view is injected, but registration and removal do nothing,
 * so no events are wired between the dispatcher and the view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class MiniSlotsAnimatorMediator : EventMediator
    {
        [Inject]
        public MiniSlotsAnimator view { get; set; }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }
    }
}
