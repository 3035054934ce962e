/*
 * Queries and sets the open or closed state of the chat view.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IChatViewState{
		bool IsOpen ();
		bool IsClose ();
		void Open ();
		void Close ();
	}
}
