/*
 * Immutable holder of one GET request's url, callback and random id.
 */
using UnityEngine;
using System;

namespace CoreNS{
	public class HttpGetRequest :IHttpGetRequest
	{
		private int id;

		private string url;

		private StringCallback callback;

		public HttpGetRequest(string url, StringCallback callback){
			System.Random random = new System.Random((int)DateTime.Now.Ticks);
			this.url = url;
			this.callback = callback;
			// Next gives 0 to Int32.MaxValue - 2; the generator is seeded from the clock ticks.
			this.id = random.Next(Int32.MaxValue - 1);
		}

		public int Id{ get{ return id;}}

		public string Url{ get{ return url;}}

		public StringCallback Callback{ get{ return callback;}}
	}
}
