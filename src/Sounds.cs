using UnityEngine;

/// <summary>
/// Plays a named sound effect on a temporary object of that name. A one-shot object removes itself
/// after a second; a looping one stays until its scene is unloaded. There is no sound device, so
/// pitch variation and uniqueness change nothing.
/// </summary>
public static class Sounds
{
	public static AudioSource Play(string name, float volume = 1f, float pitchVariation = 0f, bool unique = false)
	{
		return Play(name, false, volume, pitchVariation);
	}

	public static AudioSource Play(string name, bool loop, float volume = 1f, float pitchVariation = 0f)
	{
		GameObject sound = new GameObject(name);
		AudioSource source = sound.AddComponent<AudioSource>();
		source.volume = volume;
		if (!loop)
		{
			Object.Destroy(sound, 1f);
		}
		return source;
	}
}
