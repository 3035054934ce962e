/*
 * Asks for the options layer to be toggled by dispatching an event on the context dispatcher,
 * which OptionsGameLayerMediator listens for.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class OptionsGameButtonView : View
    {
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher {get;set;}
        
        public void ToogleGameOptions()
        {
            dispatcher.Dispatch( "TOOGLE_OPTIONS_GAME_LAYER" );
        }
    }
}
