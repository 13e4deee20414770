using UnityEngine;

/// <summary>
/// A short grow-and-shrink of a clicked object, back to its own scale after a fifth of a second.
/// </summary>
public class Bounce : MonoBehaviour
{
	private const float duration = 0.2f;

	private Vector3 scale;
	private float time = duration;

	public static void BounceThis(GameObject target)
	{
		Bounce bounce = target.GetComponent<Bounce>();
		if (bounce == null)
		{
			bounce = target.AddComponent<Bounce>();
		}
		if (bounce.time >= duration)
		{
			bounce.scale = target.transform.localScale;
		}
		bounce.time = 0f;
	}

	private void Update()
	{
		if (time >= duration)
		{
			return;
		}
		time += Time.deltaTime;
		transform.localScale = time >= duration ? scale : scale * (1.2f - 0.4f * Mathf.Abs(time / duration - 0.5f));
	}
}
