/*
 * Minimal strange context with no services or mediators; its only job is to request entering a
 * match once, on START, through RequestEnterMatchCommand.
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
	public class ResyncronizerContext : MVCSContextBase
    {	
        public ResyncronizerContext()
        {
        }

		public ResyncronizerContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
		{
		}
        
        protected override void SetupLoaders()
	    {
	    }        
		        
        protected override void MapServices()
        {     
        }

        protected override void MapMediators() {
        }
        
        protected override void MapCommands()
        {  
            // Bound with Once, so starting this context sends a single enter-match request.
            commandBinder.Bind(ContextEvent.START).To<RequestEnterMatchCommand>().Once();
        }
    }
}
