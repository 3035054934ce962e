/*
 * Strange context for the reconnection scene: it maps the reconnect panel view to its mediator and
 * runs ReconnectionStartCommand once on START. CONNECTING and ON_CONNECTION_FAIL are bound without
 * Once, so the close and open animations run on every attempt and every failure.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.implicitBind.impl;
using strange.extensions.reflector.impl;


namespace CoreNS
{
	public class ReconnectionContext : MVCSContextBase
    {	
        public ReconnectionContext()
        {
        }

		public ReconnectionContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
		{
		}
        
        protected override void SetupLoaders()
	    {
	    }        
		        
        protected override void MapServices()
        {          
        }

        protected override void MapMediators() {
            this.mediationBinder.Bind<ReconnectButtonView>().To<ReconnectButtonMediator>();
        }
        
        protected override void MapCommands()
        {  
            // Only START is bound with Once; the start command decides whether to reconnect
            // automatically.
            commandBinder.Bind(ContextEvent.START).To<ReconnectionStartCommand>().Once();		
            commandBinder.Bind(CoreEvents.CONNECTING).To<ReconnectingToSmartfoxserverCommand>();
            commandBinder.Bind(CoreEvents.ON_CONNECTION_FAIL).To<ReconnectingToSmartfoxserverFailCommand>();            
        }
    }
}
