/*
 * Turns requests for the online player list or count into dispatched server-request events. Each
 * callback is buffered until the answer is fed back through AddPlayerIds or SetOnlinePlayerCount.
 * Every callback buffered for that kind then receives the same answer and the buffer is emptied.
 * Several requests made before one answer are served together, while a request made afterwards
 * waits for the next answer.
 */
using System.Collections.Generic;
using strange.framework.api;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.signal.impl;
using strange.extensions.signal.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class OnlinePlayerProvider : IOnlinePlayerProvider, IOnlinePlayerListAggregator
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		
		private List<OnlinePlayerBufferRequest> listBuffer;
		private List<OnlinePlayerCountBufferRequest> countBuffer;
		
		public OnlinePlayerProvider()
		{
			this.listBuffer = new List<OnlinePlayerBufferRequest>();
			this.countBuffer = new List<OnlinePlayerCountBufferRequest>();
		}
		
		public void RequestOnlinePlayerIds (OnlinePlayerListCallback callback)
		{
			// Buffered before dispatching, so an answer delivered synchronously during Dispatch
			// still finds this callback.
			this.listBuffer.Add(new OnlinePlayerBufferRequest(callback));
			this.dispatcher.Dispatch("REQUEST_ONLINE_PLAYER_LIST_TO_SERVER");
		}
		
		public void AddPlayerIds (List<IPlayerOnlineListData> playerIds)
		{
			// Iterating over a copy lets a callback add a new request without breaking the loop;
			// the clear that follows also removes any request added that way.
			foreach(OnlinePlayerBufferRequest request in new List<OnlinePlayerBufferRequest>(this.listBuffer))
			{
				this.InvokePlayerIdsCallback(request, playerIds);
			}
			
			this.ClearListBuffer();	
		}
		
		public void RequestCountOnlinePlayers(IntegerCallback callback)
		{
			this.countBuffer.Add(new OnlinePlayerCountBufferRequest(callback));
			this.dispatcher.Dispatch("REQUEST_COUNT_ONLINE_PLAYER_TO_SERVER");
		}
		
		public void SetOnlinePlayerCount(int count)
		{
			// Same pattern as AddPlayerIds: every waiting count callback gets this one value, then
			// the count buffer is emptied.
			foreach(OnlinePlayerCountBufferRequest request in new List<OnlinePlayerCountBufferRequest>(this.countBuffer))
			{
				this.InvokePlayerCountCallback(request, count);
			}
				
			this.ClearCountBuffer();
		}
		
		public void ClearBuffer ()
		{
			// Drops waiting callbacks of both kinds without invoking them.
			this.ClearListBuffer();
			this.ClearCountBuffer();
		}
	
		//////////////////////
		// PRIVATE
		//////////////////////
		private void ClearListBuffer ()
		{
			this.listBuffer.Clear();
		}
		
		private void ClearCountBuffer()
		{
			this.countBuffer.Clear();
		}
		
		private void InvokePlayerIdsCallback(OnlinePlayerBufferRequest request, List<IPlayerOnlineListData> playerIds)
		{
			request.Callback.Invoke(playerIds);
		}

		private void InvokePlayerCountCallback(OnlinePlayerCountBufferRequest request, int count)
		{
			request.Callback.Invoke(count);
		}
	}
}
