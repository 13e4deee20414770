// Stand-in for the Unity engine: UnityEngine.Component, the base of everything attached to a GameObject.
namespace UnityEngine
{
	/// <summary>
	/// Each component lookup and the name are passed on to the owning GameObject.
	/// </summary>
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public Collider collider { get { return go.GetComponent<Collider>(); } }

		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return go.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return go.GetComponentsInChildren<T>();
		}
	}
}
