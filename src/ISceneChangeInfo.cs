/*
 * Holds the next and last scene names, and offers a method to set the next scene.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ISceneChangeInfo
	{
		string NextScene { get; }
		string LastScene { get; }

		void UpdateNextScene (string sceneName);
	}
}
