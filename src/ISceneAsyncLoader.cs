/*
 * Loads a level by name and activates a scene.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ISceneAsyncLoader
	{
		void LoadLevel (string levelName);
		void ActivateScene ();
	}
}
