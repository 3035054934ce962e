// The scene table: what the game's Unity scenes hold, for the engine stand-in to load.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Each scene of SceneController is a file Scenes/&lt;scene name&gt;.json beside the program: its
	/// root objects (the ContextView that roots the scene, and the objects the code finds by name
	/// or expects there), each a Description. A scene's objects are built inactive, their fields
	/// set, then woken, as all of a scene exists before its first Awake.
	/// </summary>
	public static class Scenes
	{
		public static void Register()
		{
			foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Scenes"), "*.json"))
			{
				Engine.RegisterScene(Path.GetFileNameWithoutExtension(file), () =>
				{
					JObject roots = JObject.Parse(File.ReadAllText(file));
					foreach (GameObject root in roots.Properties().Select(p => Description.Build(p.Name, (JObject)p.Value)).ToList())
						root.SetActive(true);
				});
			}
		}
	}
}
