/*
 * Ties one pending HTTP GET's URL and caller-chosen id to its string callback, so the finished
 * WWW's body can be passed back to the caller.
 */
using UnityEngine;

namespace CoreNS {
	public class HttpGetBufferRequest {
		private StringCallback callback;
		private string url;
		private int id;

		public HttpGetBufferRequest(StringCallback callback, string url,int id) {
			this.callback = callback;
			this.url = url;
			this.id = id;
		}

		public int Id {
			get {
				return id;
			}
		}

		public bool MatchesUrl( WWW www ){
			// Exact, case-sensitive comparison with the WWW's url.
			return url.Equals (www.url);
		}
		
		public bool MatchesId(int id) {
			return this.id == id;
		}

		public void InvokeCallback( WWW www ){
			// Passes the response body as text.
			callback(www.data) ;
		}
	}
}
