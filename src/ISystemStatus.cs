/*
 * Reports whether the app is in the background and gives the network lag in milliseconds or in
 * seconds.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ISystemStatus
	{
		bool IsOnBackground ();
		int NetworkLagMillis ();
		int NetworkLagSeconds ();
	}
}
