/*
 * A disconnection reason held as a single string.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IDisconnectionReason   {
		string Reason {get;}
	}
}
