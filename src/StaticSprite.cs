using UnityEngine;

/// <summary>
/// A sprite that shows one frame of its sheet.
/// </summary>
public class StaticSprite : MonoBehaviour
{
	[SerializeField]
	private int _currentFrame;

	public int CurrentFrame
	{
		get
		{
			return _currentFrame;
		}
		set
		{
			_currentFrame = value;
		}
	}
}
