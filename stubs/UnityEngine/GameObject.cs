// Stand-in for the Unity engine: UnityEngine.GameObject, a named node of the object tree holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool _active = true;
		// A prefab asset: never active in the scene itself; Instantiate makes live copies of it.
		internal bool asset;
		// Kept through scene loads (DontDestroyOnLoad; set on the root).
		internal bool keep;

		public int layer { get; set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public bool activeSelf { get { return _active; } }

		public bool activeInHierarchy
		{
			get
			{
				if (!_active || destroyed) return false;
				Transform p = transform.parent;
				return (object)p == null ? !asset : p.gameObject.activeInHierarchy;
			}
		}

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (_active == value) return;
			bool was = activeInHierarchy;
			_active = value;
			Engine.ActivationChanged(this, was);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Engine.AddComponent(this, typeof(T));
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed) return (T)(object)c;
			}
			return default(T);
		}

		// Searches this object and its children depth first; only active objects count.
		public T GetComponentInChildren<T>()
		{
			List<T> list = new List<T>();
			Collect(list, false, true);
			return list.Count > 0 ? list[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			Collect(list, includeInactive, false);
			return list.ToArray();
		}

		private bool Collect<T>(List<T> list, bool includeInactive, bool first)
		{
			if (!includeInactive && !activeInHierarchy) return false;
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed)
				{
					list.Add((T)(object)c);
					if (first) return true;
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.Collect(list, includeInactive, first) && first) return true;
			}
			return false;
		}

		// Calls the named method (public or private, no parameters) on every script of this object.
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			bool found = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb == null || mb.destroyed) continue;
				if (Engine.Call(mb, methodName)) found = true;
			}
			if (!found && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		// The first active object with this name (a name with '/' is a path from a root object).
		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string path = name.TrimStart('/');
				int i = path.IndexOf('/');
				foreach (GameObject go in Engine.objects)
				{
					if ((object)go.transform.parent != null || go.name != path.Substring(0, i) || !go.activeInHierarchy) continue;
					Transform t = go.transform.FindChild(path.Substring(i + 1));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in Engine.objects)
			{
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}
	}
}
