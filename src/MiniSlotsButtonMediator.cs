/*
 * Connects the mini slots button view to the dispatcher. Open events call OpenMiniSlots, and
 * player saved or changed events re-render the button, which hides it for guests. Init runs before
 * the listeners are added. On removal, timers stop and listeners are detached, and any exception
 * during removal is ignored.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class MiniSlotsButtonMediator : EventMediator
	{
		[Inject]
		public MiniSlotsButtonView view { get; set; }
		
        public override void OnRegister()
        {
			view.Init();

			dispatcher.AddListener( "MiniSlotsEvents_OPEN",	Open);
			dispatcher.AddListener( "SESSION_PLAYER_SAVED",    Render);
            dispatcher.AddListener( "SESSION_PLAYER_CHANGED",  Render);
        }
		
        public override void OnRemove()
        {
            try
            {            
                view.StopTimers();
                
                dispatcher.RemoveListener( "MiniSlotsEvents_OPEN",	  Open);
                dispatcher.RemoveListener( "SESSION_PLAYER_SAVED",    Render);
                dispatcher.RemoveListener( "SESSION_PLAYER_CHANGED",  Render);
            }
            catch{}
        }
        
        private void Render()
        {
            view.Render();
        }
        private void Open()
        {
            view.OpenMiniSlots();
        }
	}
}
