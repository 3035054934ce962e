/*
 * Command bound to the connection-fail event in the preload context; its Run does nothing.
 */
using UnityEngine;

namespace CoreNS
{
	public class OnPreloadConnectionFailCommand : RawCommand
    {	
        public OnPreloadConnectionFailCommand()
		{
		}        

		public override void Run(){}
	}
}
