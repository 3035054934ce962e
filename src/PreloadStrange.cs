/*
 * Root view of the preload scene; Start waits a 500 delay, then builds and starts a PreloadContext
 * on itself.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class PreloadStrange : ContextViewBase
    {        
        public GameObject playOfflineButton;
        
        void Start()
        {
            MyTimer.setTimeout(delegate {    
                context = new PreloadContext(this,true);
                context.Start(); 
            }, 500, false);
        }
	}
}
