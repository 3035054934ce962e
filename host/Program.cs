// The start: does what Unity's player does when the game is launched, and no more.
using CoreNS;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		/// <summary>
		/// dotnet run --project host [-- scene]: the Preload scene, or the scene named, as Unity's
		/// editor plays the scene that is open.
		/// </summary>
		public static void Main(string[] args)
		{
			Scenes.Register();
			Engine.LoadScene(args.Length > 0 ? args[0] : SceneController.PRELOAD_SCENE_NAME);
			Commands.ReadConsole();
			Engine.Run(Commands.RunPending);
		}
	}
}
