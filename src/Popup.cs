using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A question with two buttons. Each button shows an icon frame and a label; a click on one runs
/// its action, hides the popup and then runs onHide. When extra is given, Escape cancels with it.
/// </summary>
public class Popup : MonoBehaviour
{
	public GameObject Container;

	[SerializeField]
	private MeshText _text;

	[SerializeField]
	private GameObject[] _buttons;

	public IEnumerator ShowPopup(Action onHide, string textID, int frame1, string button1TextID, Action button1, int frame2, string button2TextID, Action button2, Action extra)
	{
		Container.SetActive(true);
		_text.Text = Fetcher.Text[textID];
		SetButton(_buttons[0], frame1, button1TextID);
		SetButton(_buttons[1], frame2, button2TextID);
		// The input that opened the popup does not answer it.
		yield return null;
		Action chosen;
		while (true)
		{
			if (Input.GetMouseButtonUp(0))
			{
				RaycastHit hit;
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100f))
				{
					if (hit.collider.gameObject == _buttons[0])
					{
						chosen = button1;
						break;
					}
					if (hit.collider.gameObject == _buttons[1])
					{
						chosen = button2;
						break;
					}
				}
			}
			else if (extra != null && Input.GetKeyDown(KeyCode.Escape))
			{
				chosen = extra;
				break;
			}
			yield return null;
		}
		Sounds.Play("Misc_Menu_Forward", 1f, 0f, true);
		Container.SetActive(false);
		if (chosen != null)
		{
			chosen();
		}
		if (onHide != null)
		{
			onHide();
		}
	}

	private void SetButton(GameObject button, int frame, string textID)
	{
		button.GetComponent<StaticSprite>().CurrentFrame = frame;
		button.GetComponentInChildren<MeshText>().Text = Fetcher.Text[textID];
	}
}
