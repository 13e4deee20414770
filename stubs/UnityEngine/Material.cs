// Stand-in for the Unity engine: UnityEngine.Material, a named placeholder with a colour.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color { get; set; }

		// The host makes blank named materials for its scenes.
		internal Material(string name)
		{
			this.name = name;
			color = Color.white;
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}
	}
}
