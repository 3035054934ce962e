// Stand-in for UnityEngine.GameObject: components, activation, Find by name or path, tags and layers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal enum Kind { Scene, Asset, Dormant }

		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keepOnLoad;
		internal Kind kind;

		public Transform transform { get; private set; }
		/// <summary>
		/// Any int is stored here, while Unity accepts only layers 0 to 31.
		/// </summary>
		public int layer { get; set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, Kind.Scene)
		{
		}

		public GameObject(string name, params Type[] components) : this(name, Kind.Scene)
		{
			foreach (Type t in components)
				AddComponent(t);
		}

		internal GameObject(string name, Kind kind)
		{
			this.name = name;
			this.kind = kind;
			transform = (Transform)CreateComponent(typeof(Transform));
			if (kind == Kind.Scene)
				Engine.AddRoot(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || kind != Kind.Scene || !activeSelfValue)
					return false;
				Transform parent = transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			activeSelfValue = value;
			Engine.Refresh(this);
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in transform.children.ToList())
				t.gameObject.SetActiveRecursively(state);
			SetActive(state);
		}

		internal Component CreateComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type type)
		{
			Component c = CreateComponent(type);
			if (c is MonoBehaviour mb && kind == Kind.Scene)
				Engine.Register(mb);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
		}

		public T[] GetComponents<T>()
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.activeSelf)
				return;
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, includeInactive, found);
		}

		/// <summary>
		/// options is ignored in this stub, so RequireReceiver raises no error when nothing handles
		/// the message, unlike Unity, which logs one.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
				Engine.SendMessage(mb, methodName, value);
		}

		/// <summary>
		/// Finds an active GameObject by name, or by a path of names separated by '/'.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			bool fromRoot = name.StartsWith("/");
			IEnumerable<GameObject> candidates = fromRoot
				? Engine.Roots()
				: Engine.AllGameObjects();
			string first = fromRoot ? parts[1] : parts[0];
			string rest = string.Join("/", parts.Skip(fromRoot ? 2 : 1));
			foreach (GameObject go in candidates)
			{
				if (go.name != first || !go.activeInHierarchy)
					continue;
				if (rest.Length == 0)
					return go;
				Transform found = go.transform.Find(rest);
				if (found != null && found.gameObject.activeInHierarchy)
					return found.gameObject;
			}
			return null;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
