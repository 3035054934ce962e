// The user's clicks, typing and device events, read from the console as the player would take them from the screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// One command a line on standard input, run between frames:
	/// click &lt;object path&gt; &lt;Method&gt;: the public method of a view on that object, or else on the nearest
	/// parent that has it (given the clicked object or its component), as an NGUI button calls it,
	/// or the message NGUI's camera sends a clicked object (OnClick, for buttons with listeners);
	/// type &lt;object path&gt; &lt;text&gt;: the text of the UIInput on that object;
	/// show [&lt;object path&gt;]: the active objects under it, with their views and label texts;
	/// pause on|off: the application goes to the background or comes back.
	/// A path is the names from a root down, separated by '/' (names may hold '/' and spaces);
	/// Name#N is the Nth object of that name among its siblings.
	/// </summary>
	public static class Commands
	{
		static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();

		public static void ReadConsole()
		{
			new Thread(() =>
			{
				for (string line; (line = Console.ReadLine()) != null;)
					lines.Enqueue(line);
			}) { IsBackground = true }.Start();
		}

		public static void RunPending()
		{
			while (lines.TryDequeue(out string line))
				Run(line.Trim());
		}

		public static void Run(string line)
		{
			int space = line.IndexOf(' ');
			string verb = space < 0 ? line : line.Substring(0, space);
			string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
			switch (verb)
			{
				case "click":
					int last = rest.LastIndexOf(' ');
					if (last > 0)
						Click(rest.Substring(0, last), rest.Substring(last + 1));
					else
						Console.WriteLine("click <object path> <Method>");
					break;
				case "type":
					Type(rest);
					break;
				case "show":
					Show(rest);
					break;
				case "pause":
					Engine.Pause(rest == "on");
					break;
				case "":
					break;
				default:
					Console.WriteLine("Commands: click <object path> <Method>, type <object path> <text>, show [<object path>], pause on|off");
					break;
			}
		}

		/// <summary>
		/// As an NGUI button's delegate may call a view on an object that is hidden, an inactive
		/// object is clicked where no active one has that path.
		/// </summary>
		static void Click(string path, string method)
		{
			GameObject go = Find(path) ?? Find(path, true);
			if (go == null)
			{
				Console.WriteLine("No object " + path);
				return;
			}
			if (Call(go, go, method))
				return;
			// A button that only has listeners answers the message NGUI's camera sends it (OnClick).
			if (go.GetComponents<MonoBehaviour>().Any(b => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, System.Type.EmptyTypes) != null))
			{
				go.SendMessage(method, null, SendMessageOptions.DontRequireReceiver);
				return;
			}
			// A button's delegate may call a view higher up, with the clicked object as its argument.
			for (Transform parent = go.transform.parent; parent != null; parent = parent.parent)
				if (Call(parent.gameObject, go, method))
					return;
			Console.WriteLine("No method " + method + " on " + path);
		}

		/// <summary>
		/// Calls the public method of that name of a view on owner whose parameters are all optional
		/// or take the clicked object or one of its components; false where no view has one.
		/// </summary>
		static bool Call(GameObject owner, GameObject clicked, string method)
		{
			foreach (MonoBehaviour behaviour in owner.GetComponents<MonoBehaviour>())
			{
				MethodInfo found = behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
					.Where(m => m.Name == method && m.GetParameters().All(p => p.IsOptional || Argument(clicked, p.ParameterType) != null))
					.OrderBy(m => m.GetParameters().Length).FirstOrDefault();
				if (found == null)
					continue;
				object[] arguments = found.GetParameters().Select(p => Argument(clicked, p.ParameterType) ?? p.DefaultValue).ToArray();
				try
				{
					found.Invoke(behaviour, arguments);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogException(e.InnerException);
				}
				return true;
			}
			return false;
		}

		static object Argument(GameObject clicked, System.Type type)
		{
			if (type == typeof(GameObject))
				return clicked;
			Component component = typeof(Component).IsAssignableFrom(type) ? clicked.GetComponent(type) : null;
			return component == null ? null : component;
		}

		static void Type(string rest)
		{
			string[] words = rest.Split(' ');
			for (int count = words.Length; count > 0; count--)
			{
				GameObject go = Find(string.Join(" ", words.Take(count)));
				UIInput input = go == null ? null : go.GetComponent<UIInput>();
				if (input != null)
				{
					input.value = string.Join(" ", words.Skip(count));
					return;
				}
			}
			Console.WriteLine("No active object with a UIInput in " + rest);
		}

		static void Show(string path)
		{
			IEnumerable<GameObject> tops = path.Length == 0 ? Roots() : new[] { Find(path) };
			if (tops.Contains(null))
			{
				Console.WriteLine("No active object " + path);
				return;
			}
			foreach (GameObject top in tops)
				Print(top, 0);
		}

		static void Print(GameObject go, int depth)
		{
			string views = string.Join(", ", go.GetComponents<View>().Select(v => v.GetType().Name));
			UILabel label = go.GetComponent<UILabel>();
			Console.WriteLine(new string(' ', depth * 2) + go.name + (views.Length > 0 ? " [" + views + "]" : "") + (label != null && !string.IsNullOrEmpty(label.text) ? " \"" + label.text + "\"" : ""));
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf)
					Print(child.gameObject, depth + 1);
		}

		static IEnumerable<GameObject> Roots()
		{
			return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.gameObject);
		}

		/// <summary>
		/// The active object at that path, or with includeInactive any object there.
		/// </summary>
		public static GameObject Find(string path, bool includeInactive = false)
		{
			return Match(Roots(), path, includeInactive);
		}

		static GameObject Match(IEnumerable<GameObject> candidates, string path, bool includeInactive)
		{
			Dictionary<string, int> counts = new Dictionary<string, int>();
			foreach (GameObject go in candidates)
			{
				counts[go.name] = counts.TryGetValue(go.name, out int count) ? count + 1 : 1;
				if (!includeInactive && !go.activeInHierarchy)
					continue;
				foreach (string name in new[] { go.name, go.name + "#" + counts[go.name] })
				{
					if (path == name)
						return go;
					if (!path.StartsWith(name + "/"))
						continue;
					GameObject found = Match(go.transform.Cast<Transform>().Select(t => t.gameObject), path.Substring(name.Length + 1), includeInactive);
					if (found != null)
						return found;
				}
			}
			return null;
		}
	}
}
