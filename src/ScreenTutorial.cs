using UnityEngine;

/// <summary>
/// A tutorial screen over the current scene. While one shows, the scene's controllers take no input.
/// </summary>
public class ScreenTutorial : MonoBehaviour
{
	private static ScreenTutorial instance;

	public static bool IsActive
	{
		get
		{
			return instance != null && instance.gameObject.activeSelf;
		}
	}

	private void Awake()
	{
		instance = this;
	}

	private void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
}
