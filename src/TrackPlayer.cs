using UnityEngine;

/// <summary>
/// A looping track (music or ambiance). It lives on through scene loads until the next scene's own
/// object of the same kind replaces it; with AutoDestroyNext set, that next object gives way
/// instead, once.
/// </summary>
public class TrackPlayer<T> : MonoBehaviour where T : TrackPlayer<T>
{
	public static T Instance { get; private set; }

	public static bool AutoDestroyNext;

	private string track;

	private void Awake()
	{
		if (AutoDestroyNext)
		{
			AutoDestroyNext = false;
			Destroy(gameObject);
			return;
		}
		if (Instance != null)
		{
			Destroy(Instance.gameObject);
		}
		Instance = (T)this;
		DontDestroyOnLoad(gameObject);
	}

	private void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	public void Play(string track)
	{
		this.track = track;
	}
}
