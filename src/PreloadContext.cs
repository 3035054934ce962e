/*
 * Strange context for the preload scene: it maps the preload login view to its mediator, and on
 * START runs a command that raises a connection-fail event after a delay. When it is the first
 * context created, it also registers core, design, purchase and generated extension events on the
 * cross-context bridge. Those events, dispatched in one context, then also reach the others.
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
	public class PreloadContext : MVCSContextBase
    {	
        private IEventGenerator eventGenerator;
        
        public PreloadContext()
        {
        }
        		    
		public PreloadContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
		{
		}
        
        protected override void SetupLoaders()
	    {
	    }        
		        
        protected override void MapServices()
        {                
            // MapCommands reads eventGenerator to build the extension events, so this must run
            // before it.
            this.eventGenerator = new EventGenerator();
        }

        protected override void MapMediators() {
            this.mediationBinder.Bind<PreloadLoginView>().To<PreloadLoginMediator>();
        }
        
        protected override void MapCommands()
        { 
            // Bridge bindings are made only by the first context, so a PreloadContext created
            // later does not register them again.
            if(Context.firstContext == this)
            {
                crossContextBridge.Bind(CoreEvents.ON_EXTENSION_RESPONSE);
                crossContextBridge.Bind(CoreEvents.ON_USER_EXIT_ROOM);
                crossContextBridge.Bind(CoreEvents.ON_CONNECTION_FAIL);
                crossContextBridge.Bind(CoreEvents.GAME_RESYNCRONIZE);     
                crossContextBridge.Bind(CoreEvents.PRE_EXIT_SCENE); 
                               
                crossContextBridge.Bind(DesignEvents.CHANGE_DESIGN);
                
                crossContextBridge.Bind(CoreEvents.BLUR_ON);
                crossContextBridge.Bind(CoreEvents.BLUR_OFF);    
                crossContextBridge.Bind(CoreEvents.NOTIFICATION_PANEL);    
                crossContextBridge.Bind(CoreEvents.SHOW_LOADER);    
                crossContextBridge.Bind(CoreEvents.HIDE_LOADER);                        
                
                crossContextBridge.Bind(CoreEvents.AVATAR_SAVED);      
                
                crossContextBridge.Bind(CoreEvents.SESSION_PLAYER_SAVED);  
                
                // Virtual Purchases
                crossContextBridge.Bind(CoreEvents.PRODUCTS_STATUS_UPDATED);
                crossContextBridge.Bind(CoreEvents.VALID_VIRTUAL_PURCHASE);
                crossContextBridge.Bind(CoreEvents.ERROR_VIRTUAL_PURCHASE);
                

                // Extension events are named through the generator from short codes instead of
                // being declared as constants.
                crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("G"));					
                crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("H"));		 
                crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("MS"));		
                crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("T"));						                   
            } 
            
            // Both commands are bound with Once, so each runs only for the first matching event;
            // the fail command's Run is empty.
            commandBinder.Bind(ContextEvent.START).To<OnPreloadStartCommand>().Once();
            commandBinder.Bind(CoreEvents.ON_CONNECTION_FAIL).To<OnPreloadConnectionFailCommand>().Once();	
        }
    }
}
