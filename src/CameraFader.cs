using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fades the main camera's picture in or out and then calls back. FadeOut also fades the sound;
/// OnlyCameraFadeOut leaves it playing. There is no picture or sound here, so each fade is the wait.
/// </summary>
public class CameraFader : MonoBehaviour
{
	[SerializeField]
	private float _fadeTime = 0.02f;

	public void FadeIn(Action onDone)
	{
		StartCoroutine(Fade(onDone));
	}

	public void FadeOut(Action onDone)
	{
		StartCoroutine(Fade(onDone));
	}

	public void OnlyCameraFadeOut(Action onDone)
	{
		StartCoroutine(Fade(onDone));
	}

	private IEnumerator Fade(Action onDone)
	{
		float time = 0f;
		while (time < _fadeTime)
		{
			yield return null;
			time += Time.deltaTime;
		}
		onDone();
	}
}
