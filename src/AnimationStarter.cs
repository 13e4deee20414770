using UnityEngine;

/// <summary>
/// Starts and stops an attention animation ("IconAttention", "ArrowAttention", ...) on its object.
/// </summary>
public class AnimationStarter : MonoBehaviour
{
	private string playing;

	public void Play(string animationName)
	{
		playing = animationName;
	}

	public void Stop()
	{
		playing = null;
	}
}
