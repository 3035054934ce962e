// The start: does what Unity's player does when the game is launched, and no more.
using CoreNS;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Scenes.Register();
			Engine.LoadScene(SceneController.PRELOAD_SCENE_NAME);
			Engine.Run();
		}
	}
}
