/*
 * Root view that builds and starts a ResyncronizerContext on itself in Awake, which triggers the
 * enter-match request.
 */
using UnityEngine;
using strange.extensions.injector;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class ResyncronizerStrange : ContextViewBase
    {        
        private void Awake()
        {
            context = new ResyncronizerContext(this,true);
            context.Start();            
        }       
	}
}
