/*
 * Connects the options layer view to match events. The toggle event opens or closes the layer, a
 * proposed or accepted draw switches its draw button into cancel mode, and a generated extension
 * event switches the button back to proposing.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class OptionsGameLayerMediator : EventMediator
    {
        [Inject]
        public OptionsGameLayerView view { get; set; }

        public override void OnRegister()
        {
            IEventGenerator generator = new EventGenerator();

            view.Init();

            dispatcher.AddListener( "TOOGLE_OPTIONS_GAME_LAYER", TooggleView );

            // Both draw events set the same cancel mode, whichever side started the draw.
            dispatcher.AddListener( "PROPOSE_MATCH_DRAW", ActivateCancelDrawButton );
            dispatcher.AddListener( "ACCEPT_MATCH_DRAW", ActivateCancelDrawButton );

            // Keyed by a generated event name; OnRemove builds a new generator and must get the
            // same key back for "Drx" to unsubscribe this handler.
            dispatcher.AddListener( generator.GenerateExtensionEvent( "Drx" ), ActivateDrawButton );
        }
        
        public override void OnRemove()
        {
            IEventGenerator generator = new EventGenerator();

            dispatcher.RemoveListener( "TOOGLE_OPTIONS_GAME_LAYER", TooggleView );

            dispatcher.RemoveListener( "PROPOSE_MATCH_DRAW", ActivateCancelDrawButton );
            dispatcher.RemoveListener( "ACCEPT_MATCH_DRAW", ActivateCancelDrawButton );

            dispatcher.RemoveListener( generator.GenerateExtensionEvent( "Drx" ), ActivateDrawButton );
        }

        void TooggleView( IEvent evt )
        {
            view.Toogle();
        }

        void ActivateCancelDrawButton( IEvent evt )
        {
            view.ActivateCancelDrawButton();
        }

        void ActivateDrawButton( IEvent evt )
        {
            view.ActivateDrawButton();
        }
    }
}
