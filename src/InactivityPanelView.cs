/*
 * Provides a panel that starts hidden from Awake; through ActiveAgain it announces on the context
 * dispatcher that the player is active again, then hides itself.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class InactivityPanelView : View
    {
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        void Awake()
        {
            // Hidden as soon as it wakes, so it stays out of view until Show is called.
            Hide();
        }

        public void Init()
        {
            
        }

        public void Show()
        {
            gameObject.Activate();
        }

        public void Hide()
        {
            gameObject.Deactivate();
        }

        public void ActiveAgain()
        {
            contextDispatcher.Dispatch( "GAME_PLAYER_ACTIVE_AGAIN" );
            Hide();
        }
    }
}
