/*
 * Shows or hides each map location from quest flags, picks a still or animated frame for it, and
 * centres the camera on the saved current location. Update turns mouse input into either a camera
 * drag, clamped by ClampCam, or a tap whose raycast hit names the scene to load. The shared pause
 * flag blocks input while a fade or the quit popup runs.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class MapController : MonoBehaviour
{
	[SerializeField]
	private float dragSpeed = 1f;

	[SerializeField]
	private GameObject _mapContainer;

	[SerializeField]
	private Transform _currentPosObj;

	[SerializeField]
	private float horizontalCamClamp = 16.66173f;

	[SerializeField]
	private float verticalCamClamp = 9.190956f;

	[SerializeField]
	private Popup _popup;

	private bool dragging;

	private bool pause;

	private float dragStart;

	private Vector3 dragStartPos;

	private bool waitForNoInput;

	private Vector3 prevMousePosition = Vector2.zero;

	private void Awake()
	{
		string currentLocation = Profile.Variables.GetString("CurrentLocation");
		bool foundCurrent = false;
		// Reads the first 15 ELocation values by name. A missing child logs and returns, which
		// skips the later locations and the marker-hiding step.
		for (int i = 0; i < 15; i++)
		{
			string locationName = ((ELocation)i).ToString();
			Transform location = this._mapContainer.transform.FindChild(locationName);
			if (location == null)
			{
				Debug.LogError("Couldn't find " + locationName + " in the map scene.");
				return;
			}
			else
			{
				GameObject locationObject = location.gameObject;
				locationObject.SetActive(Quests.Log["Unlock" + locationObject.name] >= 100);
				// Home also animates while the final step is 6 and the rematch intro
				// has not started, even if visited.
				if ((ELocation)i == ELocation.Home && Quests.Log["Final"] == 6 && Quests.Log["RematchIntro"] == 0)
				{
					locationObject.GetComponent<StaticSprite>().CurrentFrame = 1;
					locationObject.animation.Play();
				}
				else if (Quests.Log["Visited" + locationObject.name] >= 100)
				{
					locationObject.GetComponent<StaticSprite>().CurrentFrame = 0;
				}
				else
				{
					locationObject.GetComponent<StaticSprite>().CurrentFrame = 1;
					locationObject.animation.Play();
				}
				if (currentLocation == locationName)
				{
					this._currentPosObj.position = location.position;
					// Keeps the camera's own z, then clamps the position to the map limits.
					Camera.main.transform.position = new Vector3(location.position.x, location.position.y, Camera.main.transform.position.z);
					this.ClampCam();
					foundCurrent = true;
				}
			}
		}
		if (!foundCurrent)
		{
			this._currentPosObj.gameObject.SetActive(false);
		}
	}

	private void Start()
	{
		// Input stays blocked until the fade-in ends. waitForNoInput then swallows the first frame
		// with the button up, so a press held from before the fade neither drags nor taps.
		this.pause = true;
		Camera.main.GetComponent<CameraFader>().FadeIn(delegate
		{
			this.pause = false;
			this.waitForNoInput = true;
		});
	}

	private void Update()
	{
		if (this.pause)
		{
			return;
		}
		if (ScreenTutorial.IsActive)
		{
			return;
		}
		if (this.waitForNoInput && !Input.GetMouseButton(0))
		{
			this.waitForNoInput = false;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Only the first delegate clears pause; the No delegate is empty.
			base.StartCoroutine(this._popup.ShowPopup(delegate
			{
				this.pause = false;
			}, "Misc_QuitMenu", 4, "Misc_QuitYes", delegate
			{
				Application.Quit();
			}, 7, "Misc_QuitNo", delegate
			{
			}, null));
			this.pause = true;
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				RaycastHit raycastHit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// A drag starts only when the press hits a collider within 100 units. The start
				// time and camera position are kept so the release can tell a tap from a drag.
				if (Physics.Raycast(ray, out raycastHit, 100f))
				{
					this.dragging = true;
					this.prevMousePosition = Input.mousePosition;
					this.dragStart = Time.realtimeSinceStartup;
					this.dragStartPos = Camera.main.transform.position;
				}
				return;
			}
			if (Input.GetMouseButton(0))
			{
				if (this.dragging)
				{
					Vector3 delta = this.prevMousePosition - Input.mousePosition;
					this.prevMousePosition = Input.mousePosition;
					// Previous minus current moves the camera against the pointer, so the map
					// follows it. For example, 10 px right on a 1536-pixel-high screen with
					// dragSpeed 1 gives 10 × 768/1536 = 5 units left.
					Camera.main.transform.Translate(delta * this.dragSpeed * (768f / (float)Screen.height));
					this.ClampCam();
					return;
				}
				return;
			}
			if (Input.GetMouseButtonUp(0))
			{
				// A tap needs a release within TapTime and camera movement under TapDistance.
				// After a real drag, dragging stays set, no tap fires, and the idle branch below
				// clears it.
				if (Time.realtimeSinceStartup - this.dragStart < Variables.Input.TapTime && (this.dragStartPos - Camera.main.transform.position).magnitude < Variables.Input.TapDistance)
				{
					this.dragging = false;
				}
				if (!this.dragging)
				{
					RaycastHit raycastHit;
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(ray, out raycastHit, 100f))
					{
						Bounce.BounceThis(raycastHit.collider.gameObject);
						// Every hit bounces. Background then stops, and any other collider name is
						// loaded as a scene.
						switch (raycastHit.collider.gameObject.name)
						{
						case "Background":
							return;

						case "Deck Manager":
							Sounds.Play("Misc_Menu_Forward", 1f, 0f, true);
							DeckManagerController.ReturnScene = Application.loadedLevelName;
							base.StartCoroutine(this.Transfer("Deck Manager"));
							return;
						}
						Sounds.Play("Misc_Menu_Forward", 1f, 0f, true);
						base.StartCoroutine(this.Transfer(raycastHit.collider.gameObject.name));
						return;
					}
				}
			}
			else
			{
				this.dragging = false;
			}
		}
	}

	private IEnumerator Transfer(string location)
	{
		this.pause = true;
		bool isFading = true;
		Camera.main.GetComponent<CameraFader>().FadeOut(delegate
		{
			isFading = false;
		});
		// Yields each frame until the FadeOut callback clears the captured isFading, so the scene
		// loads only after the fade.
		while (isFading)
		{
			yield return null;
		}
		Services.LoadLevel(location);
	}

	private void ClampCam()
	{
		// For example, x = 20 against the default 16.66173 limit becomes 16.66173.
		Vector3 localPosition = Camera.main.transform.localPosition;
		if (localPosition.x < -this.horizontalCamClamp)
		{
			localPosition.x = -this.horizontalCamClamp;
		}
		else if (localPosition.x > this.horizontalCamClamp)
		{
			localPosition.x = this.horizontalCamClamp;
		}
		if (localPosition.y < -this.verticalCamClamp)
		{
			localPosition.y = -this.verticalCamClamp;
		}
		else if (localPosition.y > this.verticalCamClamp)
		{
			localPosition.y = this.verticalCamClamp;
		}
		Camera.main.transform.localPosition = localPosition;
	}
}
