// Stand-in for the Unity engine: UnityEngine.AudioSource, a data holder (no sound device).
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		[SerializeField]
		private float _volume = 1;
		internal bool playing;

		public float volume { get { return _volume; } set { _volume = value; } }

		public void Stop()
		{
			playing = false;
		}
	}
}
