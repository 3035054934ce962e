/*
 * Starts the view's connection checks on registration, and stops them when the match finishes or
 * the mediator is removed.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class ConnectionCheckerMediator : EventMediator
    {
        [Inject]
        public ConnectionCheckerView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
            dispatcher.AddListener( "GAME_COMUNICATE_FINISH_MATCH", StopTimer );
        }

        public override void OnRemove()
        {
            // Any exception from unsubscribing or stopping the timer is swallowed, so removal
            // always completes.
            try
            {
                dispatcher.RemoveListener( "GAME_COMUNICATE_FINISH_MATCH", StopTimer );
                StopTimer( null );
            }
            catch
            {
            }
        }

        void StopTimer( IEvent evt )
        {
            view.StopTimer();
        }
    }
}
