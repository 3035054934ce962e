/*
 * A single validity check on a nick string.
 */
using UnityEngine;

namespace CoreNS
{
	public interface INickValidator {
		bool IsValid(string nick);
	}
}
