/*
 * The mediator listens for REQUEST_GET_HTTP events and hands each request to the view. The view
 * starts a Unity WWW download in a coroutine. When the download finishes without error, the
 * request's callback receives the response text. On error the failure is only logged, and the
 * callback is not called.
 */
using UnityEngine;
using System.Collections.Generic;
using CoreNS;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS	
{
    public class HttpGateawayMediator : EventMediator
    {

        [Inject]
        public HttpGateawayView view { get; set; }
		
		public override void OnRegister ()
		{
			this.dispatcher.AddListener( "REQUEST_GET_HTTP", this.GetHttp);
		}
		
		public override void OnRemove ()
		{
			this.dispatcher.RemoveListener( "REQUEST_GET_HTTP", this.GetHttp );
		}

		private void GetHttp(IEvent evt)
		{
			// The event data must be an IHttpGetRequest, or the cast throws InvalidCastException.
			IHttpGetRequest request = (IHttpGetRequest) evt.data;
			this.view.Get(request);
		}
    }
}

namespace CoreNS {
	public class HttpGateawayView : View {

		public int Get(IHttpGetRequest request) {
			HttpGetBufferRequest requestBuffer = new HttpGetBufferRequest
				( request.Callback, request.Url, request.Id);
			WWW www = new WWW (request.Url);
			StartCoroutine (WaitForRequest (www, requestBuffer));
			// Returns the caller-supplied id, not a generated one.
			return requestBuffer.Id;
		}

        System.Collections.IEnumerator WaitForRequest(WWW www, HttpGetBufferRequest requestBuffer) {
			// Yielding the WWW suspends the coroutine until the download completes.
			yield return www;
			// check for errors
            if (www.error == null)
            {
				requestBuffer.InvokeCallback( www );
			}
            else {
				Debug.Log("WWW Error: "+ www.error);
			}
		}
	}
}
