using UnityEngine;

/// <summary>
/// One card (the blankCard prefab root). GameUpdate moves it and drives its state fields; the card
/// itself shows its table entry (one arrow object per arrow, the symbol frames, the rarity frame) and,
/// face up, a label with its name, symbols, arrows and where it lies.
/// </summary>
public class Card : MonoBehaviour
{
	public enum CardLocation { deck, hand, board, grave }

	public CardData cardDatabase;
	public int cardID;
	public int owner;
	public CardLocation location;
	public int locationPlacement;
	public int arrowCount;

	public bool hidden;
	public bool rotated;
	public bool disabled;
	public bool fullyDead;
	public bool isMoving;
	public bool stopMoving;
	public bool isTouched;
	public bool isHeld;
	public bool isFocus;
	public bool touchImmune;
	public bool placeEffectUsed;
	public bool startEffectUsed;
	public bool comboEffectUsed;
	public bool killedEffectUsed;
	public bool otherEffectUsed;
	public bool comboStay;
	public bool waitGrave;
	public bool toBeRemoved;
	// Patrol directions: true steps right / up. The first horizontal step is to the right.
	public bool moveDirX = true;
	public bool moveDirY;
	public int connectionSparkleCheck;

	public BoxCollider hitbox;
	public Sprite arrowUp;
	public Sprite arrowUpRight;
	public Sprite arrowRight;
	public Sprite arrowDownRight;
	public Sprite arrowDown;
	public Sprite arrowDownLeft;
	public Sprite arrowLeft;
	public Sprite arrowUpLeft;
	public ParticleSystem placeFx;
	public ParticleSystem[] comboFx;
	public ParticleSystem[] otherFx;
	public Projectile[] commonProjectiles;
	// cardMaterial: [0] common, [1] greyed (no copies left / disabled), [2] uncommon, [3] rare, [4] legendary.
	public GameObject cardFrame;
	public Material[] cardMaterial;

	[SerializeField] private GameObject face;
	[SerializeField] private StaticSprite symbol;
	[SerializeField] private StaticSprite symbol2;
	[SerializeField] private MeshText label;

	private string entry;
	private string shown;

	private void Update()
	{
		face.SetActive(!hidden);
		string text = hidden ? "" : entry;
		if (!hidden && location != CardLocation.deck)
			text += " player " + owner + " " + location + " " + locationPlacement + (disabled ? " disabled" : "") + (rotated ? " rotated" : "");
		if (text != shown)
			label.Write(shown = text);
	}

	public void SetCard(int id)
	{
		cardID = id;
		CardData.CardObj card = cardDatabase.cards[id];
		arrowCount = card.arrowSet.Count();
		arrowUp.gameObject.SetActive(card.arrowSet.arrowUp);
		arrowUpRight.gameObject.SetActive(card.arrowSet.arrowUpRight);
		arrowRight.gameObject.SetActive(card.arrowSet.arrowRight);
		arrowDownRight.gameObject.SetActive(card.arrowSet.arrowDownRight);
		arrowDown.gameObject.SetActive(card.arrowSet.arrowDown);
		arrowDownLeft.gameObject.SetActive(card.arrowSet.arrowDownLeft);
		arrowLeft.gameObject.SetActive(card.arrowSet.arrowLeft);
		arrowUpLeft.gameObject.SetActive(card.arrowSet.arrowUpLeft);
		symbol.CurrentFrame = (int)card.type;
		symbol2.CurrentFrame = (int)card.type2;
		entry = card.name + " (" + card.type + (card.type2 != 0 ? "+" + card.type2 : "") + ";";
		string[] names = { " U", " UR", " R", " DR", " D", " DL", " L", " UL" };
		bool[] arrows = { card.arrowSet.arrowUp, card.arrowSet.arrowUpRight, card.arrowSet.arrowRight, card.arrowSet.arrowDownRight, card.arrowSet.arrowDown, card.arrowSet.arrowDownLeft, card.arrowSet.arrowLeft, card.arrowSet.arrowUpLeft };
		for (int i = 0; i < 8; i++)
			if (arrows[i]) entry += names[i];
		entry += ")";
		ShowFrame();
	}

	/// <summary>
	/// Takes the card out of play; a removeImmune card refuses and stays.
	/// </summary>
	public bool RemoveCard()
	{
		if (cardDatabase.cards[cardID].removeImmune)
			return false;
		location = CardLocation.grave;
		return true;
	}

	public void DisableCard()
	{
		if (cardDatabase.cards[cardID].disableImmune)
			return;
		disabled = true;
		ShowFrame();
	}

	public void EnableCard()
	{
		if (cardDatabase.cards[cardID].reviveImmune)
			return;
		disabled = false;
		fullyDead = false;
		ShowFrame();
	}

	private void ShowFrame()
	{
		int frame = (int)cardDatabase.cards[cardID].rarity;
		if (frame > 0)
			frame++;
		if (disabled)
			frame = 1;
		cardFrame.renderer.material = cardMaterial[frame];
	}
}
