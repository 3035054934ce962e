/*
 * A store of untyped objects with push, pop, a presence check and a reset.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ICrossSceneData {
		bool HasData ();
		void ResetData ();
		void PushData (object data);
		object PopData ();
	}
}
