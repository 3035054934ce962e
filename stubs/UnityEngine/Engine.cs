// Stand-in for Unity's player loop: MonoBehaviour messages, coroutines, delayed destruction and scene loading, one frame at a time on simulated time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// What Unity's player does around the game's code. A host registers the scene table and
	/// loads the first scene; Frame() runs one frame (Start, FixedUpdate, Update, coroutines,
	/// LateUpdate, destruction, a requested scene load) and advances Time by FrameTime.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		static readonly List<GameObject> sceneObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static string pendingScene;

		public static string ActiveScene { get; private set; } = "";
		public static bool QuitRequested { get; internal set; }

		/// <summary>
		/// Adds a scene to the table: build creates the scene's root objects.
		/// </summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>
		/// Loads a scene at once, as the player does with the first scene.
		/// </summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject root in Roots().ToList())
				if (!root.keepOnLoad)
					DestroyNow(root);
			ActiveScene = name;
			Debug.Log("Loading scene " + name);
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			scenes[index].Value();
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (mb.live)
					Call(mb, "OnLevelWasLoaded", index);
		}

		internal static void RequestScene(string name)
		{
			pendingScene = name;
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.now += FrameTime;
			behaviours.RemoveAll(mb => mb.destroyed);

			for (bool again = true; again;)
			{
				again = false;
				foreach (MonoBehaviour mb in behaviours.ToList())
				{
					if (mb.live && !mb.started && !mb.destroyed)
					{
						mb.started = true;
						again = true;
						if (Call(mb, "Start") is IEnumerator routine)
							StartCoroutine(mb, routine);
					}
				}
			}
			RunMessage("FixedUpdate");
			RunMessage("Update");
			ResumeCoroutines();
			RunMessage("LateUpdate");

			foreach (KeyValuePair<Object, double> entry in destroyQueue.ToList())
			{
				if (entry.Value <= Time.now + 1e-6)
				{
					destroyQueue.Remove(entry);
					DestroyNow(entry.Key);
				}
			}
			if (pendingScene != null)
				LoadScene(pendingScene);
		}

		/// <summary>
		/// Runs frames at real-time pace until Application.Quit, then sends OnApplicationQuit and
		/// destroys every object. betweenFrames, if given, runs before each frame (the host's input).
		/// </summary>
		public static void Run(Action betweenFrames = null)
		{
			Stopwatch clock = Stopwatch.StartNew();
			long frames = 0;
			while (!QuitRequested)
			{
				betweenFrames?.Invoke();
				Frame();
				frames++;
				long ahead = (long)(frames * FrameTime * 1000) - clock.ElapsedMilliseconds;
				if (ahead > 0)
					Thread.Sleep((int)ahead);
			}
			Shutdown();
		}

		/// <summary>
		/// The application goes to the background (paused) or comes back, as a device tells the
		/// player: OnApplicationFocus and OnApplicationPause to every live behaviour.
		/// </summary>
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour mb in behaviours.ToList())
			{
				if (mb.live && paused)
					Call(mb, "OnApplicationFocus", false);
				if (mb.live)
					Call(mb, "OnApplicationPause", paused);
				if (mb.live && !paused)
					Call(mb, "OnApplicationFocus", true);
			}
		}

		/// <summary>
		/// Ends the program's objects as the player does on quit; the next LoadScene starts afresh.
		/// </summary>
		public static void Shutdown()
		{
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (mb.live)
					Call(mb, "OnApplicationQuit");
			foreach (GameObject root in Roots().ToList())
				DestroyNow(root);
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			ActiveScene = "";
			QuitRequested = false;
			Purchasing.StandInStore.Reset();
			Facebook.Unity.FB.Reset();
		}

		static void RunMessage(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToList())
				if (mb.live && mb.started && !mb.destroyed)
					Call(mb, message);
		}

		internal static IEnumerable<GameObject> Roots()
		{
			return sceneObjects.Where(go => go.transform.parent == null).ToList();
		}

		internal static IEnumerable<GameObject> AllGameObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in Roots())
				AddTree(root, all);
			return all;
		}

		static void AddTree(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform child in go.transform.children.ToList())
				AddTree(child.gameObject, all);
		}

		internal static void AddRoot(GameObject go)
		{
			sceneObjects.Add(go);
		}

		internal static void Register(MonoBehaviour mb)
		{
			behaviours.Add(mb);
			Refresh(mb.gameObject);
		}

		/// <summary>
		/// Places a copied hierarchy in the scene and wakes its behaviours.
		/// </summary>
		internal static void Attach(GameObject clone, Transform parent)
		{
			List<GameObject> tree = new List<GameObject>();
			AddTree(clone, tree);
			foreach (GameObject go in tree)
			{
				go.kind = GameObject.Kind.Scene;
				sceneObjects.Add(go);
				behaviours.AddRange(go.components.OfType<MonoBehaviour>());
			}
			clone.transform.SetParentQuiet(parent);
			Refresh(clone);
		}

		internal static void Reparented(GameObject go)
		{
			if (go.kind == GameObject.Kind.Scene)
				Refresh(go);
		}

		/// <summary>
		/// Brings the behaviours of a hierarchy in line with its active and enabled state: Awake the
		/// first time the object is active, then OnEnable or OnDisable.
		/// </summary>
		internal static void Refresh(GameObject top)
		{
			if (top.kind != GameObject.Kind.Scene)
				return;
			List<GameObject> tree = new List<GameObject>();
			AddTree(top, tree);
			foreach (GameObject go in tree)
			{
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				{
					if (mb.destroyed)
						continue;
					if (go.activeInHierarchy && !mb.awoken)
					{
						mb.awoken = true;
						Call(mb, "Awake");
					}
					bool shouldLive = mb.awoken && !mb.destroyed && mb.enabledValue && go.activeInHierarchy;
					if (shouldLive && !mb.live)
					{
						mb.live = true;
						Call(mb, "OnEnable");
					}
					else if (!shouldLive && mb.live)
					{
						mb.live = false;
						Call(mb, "OnDisable");
						if (!go.activeInHierarchy)
							StopCoroutines(mb);
					}
				}
			}
		}

		internal static void DestroyLater(Object obj, float delay)
		{
			destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.now + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				AddTree(go, tree);
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToList())
						EndComponent(c);
				foreach (GameObject g in tree)
				{
					g.destroyed = true;
					sceneObjects.Remove(g);
				}
				go.transform.SetParentQuiet(null);
				return;
			}
			Component component = obj as Component;
			if (component != null && !(component is Transform))
			{
				EndComponent(component);
				component.gameObject.components.Remove(component);
				return;
			}
			obj.destroyed = true;
		}

		static void EndComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.live)
				{
					mb.live = false;
					Call(mb, "OnDisable");
				}
				if (mb.awoken)
					Call(mb, "OnDestroy");
				StopCoroutines(mb);
			}
			c.destroyed = true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine);
			Step(co);
			if (!co.done)
				coroutines.Add(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner)
					co.stopped = true;
		}

		static void ResumeCoroutines()
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.stopped || co.owner.destroyed)
				{
					co.done = true;
					coroutines.Remove(co);
					continue;
				}
				if (!Ready(co))
					continue;
				Step(co);
				if (co.done)
					coroutines.Remove(co);
			}
		}

		static bool Ready(Coroutine co)
		{
			if (Time.frameCount <= co.yieldFrame)
				return false;
			switch (co.waitingOn)
			{
				case WaitForSeconds wait:
					return Time.now + 1e-6 >= co.resumeAt;
				case Coroutine other:
					return other.done;
				case AsyncOperation operation:
					return operation.isDone;
				default:
					return true;
			}
		}

		/// <summary>
		/// Runs a coroutine to its next yield; a yielded IEnumerator runs nested in it.
		/// </summary>
		static void Step(Coroutine co)
		{
			while (!co.stopped)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					co.done = true;
					return;
				}
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
					{
						co.done = true;
						return;
					}
					continue;
				}
				if (top.Current is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				co.waitingOn = top.Current;
				co.yieldFrame = Time.frameCount;
				if (top.Current is WaitForSeconds wait)
					co.resumeAt = Time.now + wait.seconds;
				return;
			}
			co.done = true;
		}

		internal static void SendMessage(MonoBehaviour mb, string name, object value)
		{
			MethodInfo method = FindMessage(mb.GetType(), name, 1) ?? FindMessage(mb.GetType(), name, 0);
			if (method != null)
				Invoke(mb, method, method.GetParameters().Length == 1 ? new object[] { value } : null);
		}

		static object Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo method = FindMessage(mb.GetType(), name, args.Length);
			return method == null ? null : Invoke(mb, method, args.Length == 0 ? null : args);
		}

		static object Invoke(MonoBehaviour mb, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		/// <summary>
		/// Finds a message as Unity does: by name on the most derived class that declares it,
		/// private or public.
		/// </summary>
		static MethodInfo FindMessage(Type type, string name, int parameters)
		{
			string key = type.FullName + ":" + name + ":" + parameters;
			if (messages.TryGetValue(key, out MethodInfo cached))
				return cached;
			MethodInfo found = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition);
			}
			messages[key] = found;
			return found;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal int yieldFrame;
		internal double resumeAt;
		internal bool stopped;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public void Reset()
		{
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; } = true;
		public float progress
		{
			get { return isDone ? 1f : 0f; }
		}
	}
}
