/*
 * Carries the id of the last buffered action the client has, which RequestLostActions sends to the
 * joined room.
 */
namespace CoreNS
{
	public class RequestLostAction
	{
		public RequestLostAction (int lastBufferActionId)
		{
			this.lastBufferActionId = lastBufferActionId;
		}
		
		[SfsConvert("l")]
		public int lastBufferActionId {get; set;}
	}
}
