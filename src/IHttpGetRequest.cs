/*
 * A GET request: an int id, a url and a StringCallback.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IHttpGetRequest {
		int Id {get;}
		string Url {get;}
		StringCallback Callback {get;}

	}
}
