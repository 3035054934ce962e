/*
 * A server extension response: a cmd string and an Sfs2X ISFSObject payload.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public interface IExtensionResponse {
		string cmd {get;}
		ISFSObject data {get;}

	}
}
