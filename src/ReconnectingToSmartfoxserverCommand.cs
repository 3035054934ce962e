/*
 * Bound to CONNECTING in the reconnection context; starts the scene transition's close animation
 * while a connection attempt runs.
 */
using UnityEngine;

namespace CoreNS
{
	public class ReconnectingToSmartfoxserverCommand : RawCommand
    {	
		[Inject]
		public SceneTransitionService sceneTransitionService { get; set; }
        
        public ReconnectingToSmartfoxserverCommand()
		{
		}

		public override void Run()
		{ 
            sceneTransitionService.CloseAnimation(); 
		}
	}
}
