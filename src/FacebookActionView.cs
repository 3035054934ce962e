/*
 * Base view whose enable and disable hooks do nothing; subclasses override them.
 */
using strange.extensions.mediation.impl;

namespace  CoreNS
{
	public class FacebookActionView : View {
		
		public virtual void EnableFacebookAction(){
			
		}

		public virtual void DisableFacebookAction(){
			
		}	
	}
}
