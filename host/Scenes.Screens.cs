using UnityEngine;

// The deck screens and the prize screen: Deck Manager, Deck Editor, Deck Select, Draft Editor, Booster.
// Cards are copies of the Match's blankCard prefab, texts use its font (host/Scenes.Match.cs).
static partial class Scenes
{
	static partial void BuildDeckManager()
	{
		GameObject root = ScreenRoot("Deck Manager");
		GameObject map = Make("Map", root, new Vector3(-5.5f, 4.3f, 0), new Vector3(1.5f, 0.8f, 0.1f));
		Add<DeckManagerController>(root, "_deck", ScreenSlots(root), "_mapButton", map, "_popup", ScreenPopup(root, TextFont()));
	}

	static partial void BuildDeckSelect()
	{
		GameObject root = ScreenRoot("Deck Select");
		Add<DeckSelectController>(root, "_deck", ScreenSlots(root), "_notification", ScreenNotification(root, TextFont()));
	}

	static partial void BuildDeckEditor()
	{
		ScreenEditor<DeckEditorController>("Deck Editor");
	}

	static partial void BuildDraftEditor()
	{
		ScreenEditor<DraftEditorController>("Draft Editor");
	}

	// The prize cards in a row and a text; a click anywhere goes on.
	static partial void BuildBooster()
	{
		MeshTextFont font = TextFont();
		GameObject root = ScreenRoot("Booster");
		Add<BoxCollider>(root, "_size", new Vector3(14, 10, 0.1f));
		CardData data = ScreenCardData(root);
		GameObject prefab = CardPrefab(data, font);
		Card[] cards = new Card[3];
		for (int i = 0; i < cards.Length; i++) cards[i] = ScreenCard(prefab, "Card " + (i + 1), root, new Vector3(-3 + 3 * i, 0.5f, -1), 0.5f);
		Add<BoosterController>(root, "_cardData", data, "_cards", cards, "_text", Text("Text", root, new Vector3(0, -3.5f, -1), font));
	}

	// The scene's root object, and the fader on the camera that every screen asks for.
	private static GameObject ScreenRoot(string name)
	{
		Add<CameraFader>(MainCamera());
		return Make(name, null, Vector3.zero);
	}

	// Slots "Deck_1".."Deck_6", each with "Deck" (frame 0 filled, 1 empty) and its "Icon".
	private static GameObject[] ScreenSlots(GameObject root)
	{
		GameObject[] slots = new GameObject[6];
		for (int i = 0; i < slots.Length; i++)
		{
			slots[i] = Make("Deck_" + (i + 1), root, new Vector3(-4 + 4 * (i % 3), 1.5f - 4 * (i / 3), 0));
			GameObject deck = Make("Deck", slots[i], Vector3.zero, new Vector3(2, 3, 0.1f));
			Add<StaticSprite>(deck);
			Add<StaticSprite>(Make("Icon", deck, new Vector3(0, 0, -0.1f)));
		}
		return slots;
	}

	private static Popup ScreenPopup(GameObject root, MeshTextFont font)
	{
		GameObject container = Make("Popup", root, new Vector3(0, 0, -5));
		MeshText text = Text("Text", container, new Vector3(0, 1.5f, 0), font);
		GameObject[] buttons = new GameObject[2];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = Make("Button " + (i + 1), container, new Vector3(-2 + 4 * i, -1, 0), new Vector3(3, 1.5f, 0.1f));
			Add<StaticSprite>(buttons[i]);
			Text("Text", buttons[i], new Vector3(0, 0, -0.1f), font);
		}
		return Add<Popup>(container, "Container", container, "_text", text, "_buttons", buttons);
	}

	// The text starts active (and empty) so that its MeshText is awake when the first message is written.
	private static Notification ScreenNotification(GameObject root, MeshTextFont font)
	{
		GameObject go = Make("Notification", root, new Vector3(0, -4.5f, -6));
		return Add<Notification>(go, "_text", Text("Text", go, Vector3.zero, font));
	}

	// The draft editor's layout, for it and for the deck editor derived from it: the library on the left, the
	// deck on the right, each with nine card slots, a slider and a drop area (hidden until a drag).
	private static void ScreenEditor<T>(string name) where T : DraftEditorController
	{
		MeshTextFont font = TextFont();
		GameObject root = ScreenRoot(name);
		CardData data = ScreenCardData(root);
		GameObject prefab = CardPrefab(data, font);
		GameObject library = ScreenPanel("Library", root, -3.2f, prefab, font);
		GameObject deck = ScreenPanel("Deck", root, 2.8f, prefab, font);
		Card dragCard = ScreenCard(prefab, "Drag Card", root, new Vector3(0, 0, -2), 0.4f);
		dragCard.hitbox.enabled = false;
		GameObject fader = Make("Fader", root, new Vector3(0, 0, -3), new Vector3(14, 10, 0.1f));
		GameObject moreInfo = Make("More Info", root, new Vector3(0, -4.2f, -4), new Vector3(3, 0.8f, 0.1f));
		GameObject info = Make("Card Info", root, new Vector3(4, 0, -4));
		Add<Animation>(info);
		MeshText[] infoText = new MeshText[4];
		for (int i = 0; i < infoText.Length; i++) infoText[i] = Text("Text " + (i + 1), info, new Vector3(0, 3 - 2 * i, 0), font);
		Add<CardInfo>(info, "infoText", infoText, "franchisePic", Add<Sprite>(Make("Series", info, new Vector3(0, -4, 0))), "cardDatabase", data);
		MeshText librarySort = Text("Library Sort Mode", root, new Vector3(-3.2f, 4.3f, 0), font);
		MeshText deckSort = Text("Deck Sort Mode", root, new Vector3(2.8f, 4.3f, 0), font);
		Add<BoxCollider>(librarySort.gameObject, "_size", new Vector3(2.5f, 0.8f, 0.1f));
		Add<BoxCollider>(deckSort.gameObject, "_size", new Vector3(2.5f, 0.8f, 0.1f));
		Add<T>(root, "_cardData", data, "_library", library, "_deck", deck,
			"_libraryButton", ScreenSlider("Library Slider", root, -6.1f), "_deckButton", ScreenSlider("Deck Slider", root, 6.1f),
			"_libraryDropBox", library.transform.FindChild("Drop Area").gameObject, "_deckDropBox", deck.transform.FindChild("Drop Area").gameObject,
			"_dragCard", dragCard, "_fader", fader, "_librarySortMode", librarySort, "_deckSortMode", deckSort,
			"_cardNumber", Text("Card Number", root, new Vector3(-0.2f, 4.3f, 0), font),
			"_deckIcon", Add<StaticSprite>(Make("Deck Icon", root, new Vector3(5.5f, 4.3f, 0), new Vector3(0.8f, 0.8f, 0.1f))),
			"_notification", ScreenNotification(root, font), "_cardInfo", info.GetComponent<CardInfo>(), "_moreInfoObject", moreInfo);
		Make("Map", root, new Vector3(-5.8f, 4.3f, 0), new Vector3(1.2f, 0.8f, 0.1f));
		fader.SetActive(false);
		moreInfo.SetActive(false);
		info.SetActive(false);
	}

	// "Card 1".."Card 9" in three rows of three, each with its "Multiples" count, and the "Drop Area" in front.
	private static GameObject ScreenPanel(string name, GameObject root, float x, GameObject prefab, MeshTextFont font)
	{
		GameObject panel = Make(name, root, new Vector3(x, -0.4f, 0));
		for (int i = 0; i < 9; i++)
		{
			Card card = ScreenCard(prefab, "Card " + (i + 1), panel, new Vector3(-1.6f + 1.6f * (i % 3), 2.6f - 2.6f * (i / 3), 0), 0.4f);
			Text("Multiples", card.gameObject, new Vector3(0, -2.9f, -0.1f), font);
		}
		Make("Drop Area", panel, new Vector3(0, 0, -1), new Vector3(5, 8, 0.1f));
		return panel;
	}

	// A slider whose knob ("Button") moves over local y -5..5, shown at 0.6 height, with "Up" and "Down".
	private static Transform ScreenSlider(string name, GameObject root, float x)
	{
		GameObject slider = Make(name, root, new Vector3(x, -0.4f, 0));
		slider.transform.localScale = new Vector3(1, 0.6f, 1);
		Make("Up", slider, new Vector3(0, 6.2f, 0), new Vector3(0.6f, 1, 0.1f));
		Make("Down", slider, new Vector3(0, -6.2f, 0), new Vector3(0.6f, 1, 0.1f));
		return Make("Button", slider, Vector3.zero, new Vector3(0.6f, 1, 0.1f)).transform;
	}

	// A copy of the blankCard prefab named NAME under PARENT at POS and SCALE.
	private static Card ScreenCard(GameObject prefab, string name, GameObject parent, Vector3 pos, float scale)
	{
		GameObject card = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		card.name = name;
		card.transform.SetParent(parent.transform);
		card.transform.localPosition = pos;
		card.transform.localScale = new Vector3(scale, scale, 1);
		return card.GetComponent<Card>();
	}

	private static CardData ScreenCardData(GameObject root)
	{
		CardData data = Add<CardData>(Make("Card Data", root, Vector3.zero));
		LoadTable(data, "CardData", "cards");
		return data;
	}
}
