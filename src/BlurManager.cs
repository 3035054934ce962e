/*
 * Service that turns blur requests into BLUR_ON and BLUR_OFF events on the context dispatcher; it
 * holds no state of its own.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using CoreNS;
using UnityStandardAssets.ImageEffects;

namespace CoreNS
{
	public class BlurManager : IBlurManager
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher {get;set;}


		public BlurManager ()
		{
		}


		public void blurOn(){
			dispatcher.Dispatch("BLUR_ON");
		}


		public void blurOff(){
			dispatcher.Dispatch("BLUR_OFF");
		
		}


	}
}
