/*
 * Root view of the reconnection scene; builds and starts a ReconnectionContext in Awake, with no
 * delay.
 */
using UnityEngine;
using strange.extensions.injector;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class ReconnectionStrange : ContextViewBase
    {        
        private void Awake()
        {
            context = new ReconnectionContext(this,true);
            context.Start();            
        }       
	}
}
