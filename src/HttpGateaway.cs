/*
 * Wraps a GET call in a request object and dispatches it as "REQUEST_GET_HTTP" on the context
 * dispatcher, whose listeners do the fetching.
 */
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.api;
using strange.extensions.context.api;


namespace CoreNS{
    public class HttpGateaway : IHttpGateaway
    {

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public int Get(string url, StringCallback callback) 
		{
			IHttpGetRequest request = new HttpGetRequest (url, callback);

			dispatcher.Dispatch ("REQUEST_GET_HTTP", request);

			// Returned at once, before any response arrives.
			return request.Id;
		}

		public void ClearRequest (int requestId)
		{
		}
	}
}
