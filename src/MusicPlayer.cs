using UnityEngine;

/// <summary>
/// The music track. It lives on through scene loads until the next scene's own music object
/// replaces it; with AutoDestroyNext set, that next object gives way instead, once.
/// </summary>
public class MusicPlayer : MonoBehaviour
{
	public static MusicPlayer Instance { get; private set; }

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
		Instance = this;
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
