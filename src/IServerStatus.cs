/*
 * Reports whether the server is under maintenance.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IServerStatus
	{
		bool IsUnderMaintenance ();
	}
}
