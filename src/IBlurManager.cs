/*
 * Two calls that switch blur on and off.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IBlurManager {
		void blurOn();
		void blurOff();
	}
}
