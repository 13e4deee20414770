// Stand-in for the Unity engine: UnityEngine.ScriptableObject, a data asset.
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			T t = new T();
			t.name = typeof(T).Name;
			return t;
		}
	}
}
