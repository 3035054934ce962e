/*
 * Wraps a waiting caller's callback so the online player provider can queue it until the player id
 * list arrives.
 */
namespace CoreNS
{
	public class OnlinePlayerBufferRequest
	{
		private OnlinePlayerListCallback callback;
		
		public OnlinePlayerBufferRequest(OnlinePlayerListCallback callback)
		{
			this.callback = callback;
		}
		
		//////////////
		// Getters
		//////////////
		public OnlinePlayerListCallback Callback
		{
			get {return this.callback;}
		}
	}
}
