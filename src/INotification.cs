/*
 * A notification with a type and a message.
 */
using UnityEngine;

namespace CoreNS
{
	public interface INotification  {
		string Type {get;}
		string Message {get;}

	}
}
