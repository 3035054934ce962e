/*
 * Start and stop, plus two notifications: one for server requests and one for user interaction.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IConnectionAliveManager {
		void Start ();
		void Stop ();
		void NotifyRequestSentToServer ();
		void NotifyUserInteraction ();
	}
}
