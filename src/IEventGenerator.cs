/*
 * Builds event name strings from a command, an IAction type parameter, or an action type string.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IEventGenerator
	{
		string GenerateExtensionEvent (string cmd);
		string GenerateEventFromOptionalAction<T> () where T:IAction;
		string GenerateEventFromOptionalType (string actionType);
	}
}
