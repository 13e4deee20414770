/*
 * Shows the saved deck slots so the player can choose a deck to play with, using the same slot
 * layout and Refresh logic as the deck manager: frame 0 marks a slot whose file exists and frame 1
 * an empty one. Releasing the mouse over a filled slot stores that deck's second file line in
 * GameUpdate.PlayerDeck and transfers to the Match scene. An empty slot only plays a rejection
 * sound and shows a notification.
 */
using System.Collections;
using System.IO;
using Steamworks;
using UnityEngine;

public class DeckSelectController : MonoBehaviour
{
	[SerializeField] private GameObject[] _deck;
	[SerializeField] private Notification _notification;

	public static readonly string filename = "Deck_";
	public static string LocationScene { get; set; }

	private StaticSprite[] deckSprites;
	private StaticSprite[] deckIcons;

	private bool pause;
	private Vector3 localIconPosition;

	private void Start()
	{
		pause = true;
		Camera.main.GetComponent<CameraFader>().FadeIn(delegate
		{
			pause = false;
		});

		deckSprites = new StaticSprite[_deck.Length];
		deckIcons = new StaticSprite[_deck.Length];

		for (int i = 0; i < _deck.Length; i++)
		{
			deckSprites[i] = _deck[i].transform.FindChild("Deck").GetComponent<StaticSprite>();
			deckIcons[i] = deckSprites[i].transform.FindChild("Icon").GetComponent<StaticSprite>();
		}

		localIconPosition = deckIcons[0].transform.localPosition;

		Refresh();
	}

	private void Refresh()
	{
		for (int i = 0; i < _deck.Length; i++)
		{
			DeckEditorController.ActiveDeck = filename + (i + 1);

			if (File.Exists(DeckEditorController.FilePath))
			{
				deckIcons[i].gameObject.SetActive(true);
				deckSprites[i].CurrentFrame = 0;
				// The first line holds the icon frame; Update reads the second line as the deck
				// itself.
				deckIcons[i].CurrentFrame = int.Parse(SteamExtensions.ReadAllLines(DeckEditorController.FilePath)[0]);
			}
			else
			{
				deckIcons[i].gameObject.SetActive(false);
				deckSprites[i].CurrentFrame = 1;
			}

			deckIcons[i].transform.localPosition = localIconPosition;
			deckSprites[i].transform.localPosition = Vector3.zero;
			deckSprites[i].collider.enabled = true;
		}
	}

	private void Update()
	{
		// Paused
		if (pause)
			return;

		// Screen tutorial
		if (ScreenTutorial.IsActive)
			return;

		if (Input.GetMouseButtonUp(0))
		{
			RaycastHit hit; 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit, 100f) && hit.collider.name == "Deck")
			{
				Bounce.BounceThis(hit.collider.gameObject);
				
				// The index comes from the sixth character of the parent's name, minus one, so
				// only slots 1 to 9 can be read.
				int deck = int.Parse(hit.collider.transform.parent.gameObject.name.Substring(5, 1)) - 1;

				if (deckSprites[deck].CurrentFrame == 0)
				{
					Sounds.Play("Misc_Menu_Forward", 1f, 0f, true);

                    DeckEditorController.ActiveDeck = filename + (deck + 1);
                    // ActiveDeck has to be set first because FilePath follows it; the file's
                    // second line (index 1) becomes the player's deck.
                    GameUpdate.PlayerDeck = SteamExtensions.ReadAllLines(DeckEditorController.FilePath)[1];

                    StartCoroutine(Transfer("Match"));
				}
				else
				{
					Sounds.Play("Misc_Unaccepted_Action", 1f, 0f, true);
					_notification.Popup("Error_EmptyDeck");						
				}
			}
		}
	}

	public IEnumerator Transfer(string location)
	{
        // The music player is destroyed before the fade starts, and pause then blocks input until
        // the new scene loads.
        Destroy(MusicPlayer.Instance.gameObject);

		pause = true;

		bool isFading = true;
		Camera.main.GetComponent<CameraFader>().FadeOut(delegate
		{
			isFading = false;
		});

		while (isFading)
			yield return null;

		Services.LoadLevel(location);
	}
}
