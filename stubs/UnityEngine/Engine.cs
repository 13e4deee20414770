// Stand-in for the Unity engine: the engine's own part, which Unity keeps inside itself (not a Unity type).
// It keeps every live object, calls the scripts' messages by reflection (public or private, as Unity does),
// runs coroutines, destroys objects at the end of a frame, copies object trees for Instantiate and has scenes
// built by the host. The host drives it one frame at a time with Frame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	internal static class Engine
	{
		// Every live GameObject, in the order they were made.
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		private static int loading;
		private static double fixedTime;
		internal static int frame;
		// Host: when set, printed lines are also collected here.
		internal static StringBuilder output;
		// Host: builds the named scene's objects.
		internal static Action<string> buildScene;

		internal static void Print(string line)
		{
			Console.WriteLine(line);
			if (output != null) output.AppendLine(line);
		}

		// An exception in a script is logged (with the game's method it came from) and the frame goes on, as in Unity.
		internal static void Report(Exception e)
		{
			MethodBase m = null;
			foreach (StackFrame f in new StackTrace(e).GetFrames())
			{
				m = f.GetMethod();
				if (m != null && m.DeclaringType != null && m.DeclaringType.Assembly == typeof(Engine).Assembly) break;
			}
			Print("exception: " + e.GetType().Name + ": " + e.Message + (m == null ? "" : " (at " + m.DeclaringType.Name + "." + m.Name + ")"));
		}

		// While a scene or a copy is being built, Awake waits until all fields are set, as with Unity's loader.
		internal static void BeginLoad()
		{
			loading++;
		}

		internal static void EndLoad()
		{
			if (--loading == 0) AwakePending();
		}

		private static void AwakePending()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.awoken || mb.destroyed || !mb.go.activeInHierarchy) continue;
				mb.awoken = true;
				Call(mb, "Awake");
			}
		}

		// Awake for scripts that became active; coroutines stop on objects that became inactive.
		internal static void ActivationChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (now == was) return;
			if (now)
			{
				if (loading == 0) AwakePending();
				return;
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (!co.owner.go.activeInHierarchy) Kill(co);
			}
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(go, c);
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null && loading == 0 && go.activeInHierarchy)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			return c;
		}

		private static void Attach(GameObject go, Component c)
		{
			c.go = go;
			go.components.Add(c);
			if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
		}

		// Calls a script's message if it has one (a method with no parameters); false when it has none.
		internal static bool Call(MonoBehaviour mb, string name)
		{
			Type type = mb.GetType();
			MethodInfo m;
			if (!messages.TryGetValue((type, name), out m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages[(type, name)] = m;
			}
			if (m == null) return false;
			try
			{
				IEnumerator routine = m.Invoke(mb, null) as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		private static bool Live(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.awoken && mb.enabled && mb.go.activeInHierarchy;
		}

		// One frame: Start for new scripts, FixedUpdate as often as the fixed step fits into the scaled time,
		// Update, coroutines, due destroys, then a requested scene load.
		internal static void Frame()
		{
			Time.real += Time.FrameTime;
			Time.now += Time.FrameTime * Time.timeScale;
			MonoBehaviour[] list = behaviours.ToArray();
			foreach (MonoBehaviour mb in list)
			{
				if (!Live(mb) || mb.started) continue;
				mb.started = true;
				Call(mb, "Start");
			}
			while (fixedTime + Time.FrameTime <= Time.now + 1e-9)
			{
				fixedTime += Time.FrameTime;
				Time.inFixedUpdate = true;
				foreach (MonoBehaviour mb in list)
				{
					if (Live(mb) && mb.started) Call(mb, "FixedUpdate");
				}
				Time.inFixedUpdate = false;
			}
			foreach (MonoBehaviour mb in list)
			{
				if (!Live(mb)) continue;
				if (!mb.started)
				{
					mb.started = true;
					Call(mb, "Start");
					if (!Live(mb)) continue;
				}
				Call(mb, "Update");
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) Kill(co);
				else if (co.waitFor == null && co.resumeFrame <= frame) Step(co);
			}
			for (int i = doomed.FindIndex(d => d.Value <= Time.now + 1e-9); i >= 0; i = doomed.FindIndex(d => d.Value <= Time.now + 1e-9))
			{
				Object o = doomed[i].Key;
				doomed.RemoveAt(i);
				DestroyNow(o);
			}
			if (Application.pendingLevel != null)
			{
				string name = Application.pendingLevel;
				Application.pendingLevel = null;
				Load(name);
			}
			Input.EndFrame();
			frame++;
		}

		// Host: loads a scene at once (Application.LoadLevel waits for the end of the frame).
		internal static void Load(string name)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if ((object)go.transform.parent == null && !go.keep) DestroyNow(go);
			}
			Application.level = name;
			BeginLoad();
			try
			{
				buildScene(name);
				Print("scene: " + name);
			}
			catch (Exception e)
			{
				Report(e);
			}
			finally
			{
				EndLoad();
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		// Runs a coroutine to its next yield: null (or any value) resumes next frame, a Coroutine when it ends.
		private static void Step(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (co.done) return;
			if (!more)
			{
				co.done = true;
				coroutines.Remove(co);
				foreach (Coroutine w in coroutines.ToArray())
				{
					if (w.waitFor != co || w.done) continue;
					w.waitFor = null;
					Step(w);
				}
				return;
			}
			Coroutine wait = co.routine.Current as Coroutine;
			if (wait != null && !wait.done) co.waitFor = wait;
			else co.resumeFrame = frame + 1;
		}

		private static void Kill(Coroutine co)
		{
			co.done = true;
			coroutines.Remove(co);
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			doomed.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				foreach (Component c in go.components.ToArray()) Remove(c);
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.go);
				go.transform.SetParent(null);
				go.destroyed = true;
				objects.Remove(go);
				return;
			}
			Component comp = obj as Component;
			if ((object)comp == null) obj.destroyed = true;
			else if (comp is Transform) Debug.LogError("Destroying the transform component is not allowed.");
			else Remove(comp);
		}

		private static void Remove(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null)
			{
				if (mb.awoken) Call(mb, "OnDestroy");
				behaviours.Remove(mb);
				foreach (Coroutine co in coroutines.ToArray())
				{
					if (co.owner == mb) Kill(co);
				}
			}
			if (!(c is Transform)) c.go.components.Remove(c);
			c.destroyed = true;
		}

		// Copies the original's whole tree; fields that Unity would serialize (public or [SerializeField]) are
		// copied, and references to objects or components inside the tree point at their copies.
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject;
			if ((object)src == null && original is Component) src = ((Component)original).gameObject;
			if (src == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root;
			BeginLoad();
			try
			{
				root = Copy(src, null, map);
				foreach (KeyValuePair<Object, Object> pair in map)
				{
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
				}
				root.name = src.name + "(Clone)";
				root.transform.position = position;
				root.transform.rotation = rotation;
			}
			finally
			{
				EndLoad();
			}
			return original is GameObject ? root : map[original];
		}

		private static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.layer = src.layer;
			go.SetActive(src.activeSelf);
			go.transform.SetParent(parent);
			go.transform._localPosition = src.transform._localPosition;
			go.transform._localScale = src.transform._localScale;
			go.transform._rotation = src.transform._rotation;
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				Attach(go, n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children)
			{
				if (!child.destroyed) Copy(child.go, go.transform, map);
			}
			return go;
		}

		private static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
					object v;
					if (CopyValue(f.GetValue(from), map, out v)) f.SetValue(to, v);
				}
			}
		}

		// False for values Unity does not serialize (the copy keeps its own initial value).
		private static bool CopyValue(object v, Dictionary<Object, Object> map, out object copy)
		{
			copy = v;
			if (v == null) return true;
			Object o = v as Object;
			if ((object)o != null)
			{
				Object c;
				if (map.TryGetValue(o, out c)) copy = c;
				return true;
			}
			Type t = v.GetType();
			if (t.IsValueType || v is string) return true;
			Array a = v as Array;
			if (a != null)
			{
				if (a.Rank != 1) return false;
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
				{
					object e;
					if (!CopyValue(a.GetValue(i), map, out e)) return false;
					n.SetValue(e, i);
				}
				copy = n;
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v)
				{
					object ce;
					if (!CopyValue(e, map, out ce)) return false;
					n.Add(ce);
				}
				copy = n;
				return true;
			}
			if (t.Assembly == typeof(Engine).Assembly && t.IsDefined(typeof(SerializableAttribute), false))
			{
				copy = Activator.CreateInstance(t, true);
				CopyFields(v, copy, map);
				return true;
			}
			return false;
		}
	}
}
