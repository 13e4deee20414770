using UnityEngine;

/// <summary>
/// A short message that shows for a moment and goes away by itself.
/// </summary>
public class Notification : MonoBehaviour
{
	[SerializeField]
	private MeshText _text;

	[SerializeField]
	private float _showTime = 1.5f;

	private float time;

	public void Popup(string textID)
	{
		_text.Text = Fetcher.Text[textID];
		_text.gameObject.SetActive(true);
		time = _showTime;
	}

	private void Update()
	{
		if (time > 0f)
		{
			time -= Time.deltaTime;
			if (time <= 0f)
			{
				_text.gameObject.SetActive(false);
			}
		}
	}
}
