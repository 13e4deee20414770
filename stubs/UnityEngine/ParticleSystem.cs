// Stand-in for the Unity engine: UnityEngine.ParticleSystem, a data holder (no particles are drawn).
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		internal bool stopped;

		public void Stop(bool withChildren)
		{
			stopped = true;
			if (!withChildren) return;
			foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true)) p.stopped = true;
		}
	}
}
