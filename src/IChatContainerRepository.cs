/*
 * Find returns a ChatContainerDto through a Promise, Persist takes a live container, and Remove
 * takes no arguments.
 */
using UnityEngine;
using uPromise;

namespace CoreNS
{
	public interface IChatContainerRepository  {
		Promise<ChatContainerDto> Find ();
		void Persist(IChatContainer chatContainer);
		void Remove ();

	}
}
