/*
 * Finds the active design and gives its index.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IDesignCategory {
		IDesign FindActiveDesign ();
		int GetActiveDesignIndex ();
	}
}
