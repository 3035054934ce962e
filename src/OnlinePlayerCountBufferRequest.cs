/*
 * Wraps a callback waiting for the online player count, queued by the provider until the count
 * arrives.
 */
namespace CoreNS
{
	public class OnlinePlayerCountBufferRequest
	{
		private IntegerCallback callback;
		public OnlinePlayerCountBufferRequest(IntegerCallback callback)
		{
			this.callback = callback;
		}
		
		//////////////
		// Getters
		//////////////
		public IntegerCallback Callback
		{
			get {return this.callback;}
		}
	}
}
