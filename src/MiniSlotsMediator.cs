/*
 * Mediator for MiniSlots. It initializes the view at registration and forwards dispatcher events
 * to it. Before a scene exit it cancels the view's timers. Collectibles book open and close events
 * are passed to the view. Listeners are removed on removal, and exceptions there or in OnExitScene
 * are ignored.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class MiniSlotsMediator : EventMediator
    {
        [Inject]
        public MiniSlots view { get; set; }

        public override void OnRegister()
        {
            view.Init();

            dispatcher.AddListener ("PRE_EXIT_SCENE", OnExitScene);

            dispatcher.AddListener(CollectibleViewEvents.COLLECTIBLES_BOOK_OPEN, CollectiblesHasOpen);
            dispatcher.AddListener(CollectibleViewEvents.COLLECTIBLES_BOOK_CLOSED, CollectiblesHasClosed);
        }

        public override void OnRemove()
        {
            try
            {
                dispatcher.RemoveListener("PRE_EXIT_SCENE", OnExitScene);

                dispatcher.RemoveListener(CollectibleViewEvents.COLLECTIBLES_BOOK_OPEN, CollectiblesHasOpen);
                dispatcher.RemoveListener(CollectibleViewEvents.COLLECTIBLES_BOOK_CLOSED, CollectiblesHasClosed);
            }
            catch{}
        }
        
        /// <summary>
        /// Handles PRE_EXIT_SCENE by cancelling every timer the view holds.
        /// </summary>
        public void OnExitScene(IEvent evt)
        {
            try{
                view.CancelAllTimers();
            }catch{}
        }

        public void CollectiblesHasOpen(IEvent evt)
        {
            view.CollectiblesHasOpen();
        }

        public void CollectiblesHasClosed(IEvent evt)
        {
            view.CollectiblesHasClosed();
        }
    }
}
