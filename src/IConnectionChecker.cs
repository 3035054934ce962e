/*
 * Starts checking, checks the connection status on demand, and takes two kinds of confirmation.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IConnectionChecker  {
		void Start();
		void CheckConnectionStatus ();
		void ConfirmActionReceived ();
		void ConfirmUserStatus ();
	}
}
