// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object.
// A destroyed object compares equal to null, as in Unity.
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		private string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		private static bool IsNull(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			if (IsNull(x) || IsNull(y)) return IsNull(x) && IsNull(y);
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object o)
		{
			if (o != null && !(o is Object)) return false;
			return this == (Object)o;
		}

		public override int GetHashCode()
		{
			return RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		// Destroyed at the end of the current frame.
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj, 0);
		}

		// Destroyed at the end of the frame in which t seconds of game time have passed.
		public static void Destroy(Object obj, float t)
		{
			Engine.Destroy(obj, t);
		}

		// Copies the whole object tree of a GameObject (or of a component's GameObject).
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component) go = ((Component)target).gameObject;
			if ((object)go == null) return;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.keep = true;
		}
	}
}
