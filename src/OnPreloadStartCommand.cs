/*
 * Runs when the preload context starts and schedules an ON_CONNECTION_FAIL dispatch after a 5000
 * delay; nothing here cancels that timer.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class OnPreloadStartCommand : RawCommand
    {	
        public OnPreloadStartCommand()
		{
		}

		public override void Run()
		{ 
            MyTimer.setTimeout(delegate {
                dispatcher.Dispatch(CoreEvents.ON_CONNECTION_FAIL);                
            }, 5000, false);
        }
	}
}
