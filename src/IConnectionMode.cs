/*
 * A config option that tells whether the mode is online.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IConnectionMode:IConfigOption {
		bool IsOnline ();
	}
}
