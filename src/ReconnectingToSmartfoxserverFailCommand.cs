/*
 * Bound to ON_CONNECTION_FAIL in the reconnection context; plays the open animation, reversing the
 * close animation started on CONNECTING.
 */
using UnityEngine;

namespace CoreNS
{
	public class ReconnectingToSmartfoxserverFailCommand : RawCommand
    {	
		[Inject]
		public SceneTransitionService sceneTransitionService { get; set; }
        
        public ReconnectingToSmartfoxserverFailCommand()
		{
		}

		public override void Run()
		{ 
            sceneTransitionService.OpenAnimation();			
		}
	}
}
