using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

/// <summary>
/// The Match scene: GameUpdate with what it reads back (boards, hands, decks, health, targets, boxes), the
/// card and projectile prefabs, and the two JSON tables in their CardData and BattleData components.
/// Player 0's board is on the left, player 1's on the right, player 0's hand along the bottom.
/// </summary>
static partial class Scenes
{
	// The health each player starts a round with.
	private const int StartHealth = 6;

	private static readonly JsonSerializerOptions tableOptions = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

	// A table from Assets/NAME.json into COMPONENT.FIELD, as the scene file holds it.
	public static void LoadTable(Component component, string name, string field)
	{
		string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", name + ".json"));
		using (JsonDocument table = JsonDocument.Parse(json))
		{
			Set(component, field, table.RootElement.GetProperty(field).Deserialize(Field(component, field).FieldType, tableOptions));
		}
	}

	// A font holding the printable characters and the game's symbol signs, for MeshText.
	public static MeshTextFont TextFont()
	{
		MeshTextFont font = ScriptableObject.CreateInstance<MeshTextFont>();
		string chars = "¤";
		for (char c = '!'; c <= '~'; c++) chars += c;
		font.Quads = new MeshTextQuad[chars.Length];
		for (int i = 0; i < chars.Length; i++)
		{
			font.Quads[i] = new MeshTextQuad(chars[i], new[] { new Vector3(0, 0), new Vector3(0.5f, 0), new Vector3(0, 1), new Vector3(0.5f, 1) }, new Vector2[4], new[] { 0, 2, 1, 1, 2, 3 });
		}
		font.Material = Mat("Font");
		font.LineHeight = 1;
		font.Spacing = 0.05f;
		font.SpaceWidth = 0.5f;
		return font;
	}

	public static MeshText Text(string name, GameObject parent, Vector3 pos, MeshTextFont font)
	{
		return Add<MeshText>(Make(name, parent, pos), "_font", font, "text", "");
	}

	private static Sprite MakeSprite(string name, GameObject parent, Vector3 pos, Vector3? box = null)
	{
		return Add<Sprite>(Make(name, parent, pos, box));
	}

	private static ParticleSystem Fx(string name)
	{
		return Add<ParticleSystem>(Prefab(name));
	}

	private static Projectile Shot(string name, float speed)
	{
		GameObject shot = Prefab(name);
		ParticleSystem trail = Add<ParticleSystem>(Make("Trail", shot, Vector3.zero));
		return Add<Projectile>(shot, "moveSpeed", speed, "ownfx", trail, "hitfx", Fx(name + "Hit"));
	}

	// The blankCard prefab: the Card with its collider, arrows, symbols, label and rarity frame.
	public static GameObject CardPrefab(CardData cardData, MeshTextFont font)
	{
		GameObject card = Prefab("blankCard");
		BoxCollider hitbox = Add<BoxCollider>(card, "_size", new Vector3(3.5f, 4.8f, 0.2f));
		GameObject face = Make("Face", card, Vector3.zero);
		GameObject frame = Make("Frame", face, Vector3.zero);
		Add<MeshRenderer>(frame);
		string[] arrows = { "arrowUp", "arrowUpRight", "arrowRight", "arrowDownRight", "arrowDown", "arrowDownLeft", "arrowLeft", "arrowUpLeft" };
		Vector3[] at = { new Vector3(0, 2.2f), new Vector3(1.6f, 2.2f), new Vector3(1.6f, 0), new Vector3(1.6f, -2.2f), new Vector3(0, -2.2f), new Vector3(-1.6f, -2.2f), new Vector3(-1.6f, 0), new Vector3(-1.6f, 2.2f) };
		object[] fields = { "cardDatabase", cardData, "hitbox", hitbox, "face", face, "cardFrame", frame,
			"symbol", Add<StaticSprite>(Make("Symbol", face, new Vector3(0, 0.6f))),
			"symbol2", Add<StaticSprite>(Make("Symbol2", face, new Vector3(0, -0.6f))),
			"label", Add<MeshText>(card, "_font", font, "text", ""),
			"cardMaterial", new[] { Mat("Common"), Mat("Grey"), Mat("Uncommon"), Mat("Rare"), Mat("Legendary") },
			"placeFx", Fx("PlaceFx"),
			"comboFx", new[] { Fx("ComboFx"), Fx("AttackComboFx"), Fx("DefenseComboFx"), Fx("ReviveComboFx"), Fx("NeutralComboFx") },
			"otherFx", new[] { Fx("OtherFx"), Fx("OtherFx"), Fx("LinkSparkle") },
			"commonProjectiles", new[] { Shot("AttackShot", 30), Shot("DefenseShot", 30), Shot("ReviveShot", 30), Shot("DiscardShot", 30) } };
		Array.Resize(ref fields, fields.Length + 16);
		for (int i = 0; i < 8; i++)
		{
			fields[fields.Length - 16 + 2 * i] = arrows[i];
			fields[fields.Length - 15 + 2 * i] = MakeSprite("Arrow" + arrows[i].Substring(5), face, at[i]);
		}
		Add<Card>(card, fields);
		return card;
	}

	static partial void BuildMatch()
	{
		MeshTextFont font = TextFont();
		// The music objects come first: GameUpdate.Awake plays through their Instance.
		GameObject music = Make("Music", null, Vector3.zero), ambiance = Make("Ambiance", null, Vector3.zero);
		Add<AudioSource>(music);
		Add<MusicPlayer>(music);
		Add<AudioSource>(ambiance);
		Add<AmbiancePlayer>(ambiance);
		Add<CameraFader>(MainCamera());

		GameObject match = Make("Match", null, Vector3.zero);
		CardData cardData = Add<CardData>(Make("CardData", match, Vector3.zero));
		LoadTable(cardData, "CardData", "cards");
		BattleData battleData = Add<BattleData>(Make("BattleData", match, Vector3.zero));
		LoadTable(battleData, "BattleData", "battle");
		GameObject cards = Make("Cards", null, Vector3.zero);

		// Boards: slot s of player p at column s%3, row s/3; each slot is a drop and target collider.
		Player[] players = new Player[2];
		GameObject[] targets = new GameObject[39];
		for (int p = 0; p < 2; p++)
		{
			GameObject board = Make("Board" + p, match, new Vector3(p == 0 ? -6f : 6f, 1f, 10f));
			GameObject[] slots = new GameObject[9];
			for (int s = 0; s < 9; s++)
			{
				slots[s] = Make("Slot" + s, board, new Vector3((s % 3 - 1) * 3.8f, (1 - s / 3) * 5f), new Vector3(3.5f, 4.8f, 0.2f));
				Add<CardSlot>(slots[s], "player", p, "slotNumber", s);
			}
			players[p] = Add<Player>(Make("Player" + p, match, Vector3.zero), "boardSlot", slots, "health", StartHealth);
		}
		// The target highlights: the camera shows those that GameUpdate lifts off layer 8.
		for (int i = 0; i < targets.Length; i++)
		{
			targets[i] = Add<StaticSprite>(Make("Target" + i, match, Vector3.zero)).gameObject;
			targets[i].layer = 8;
		}

		GameObject[] hearts = new GameObject[2], decks = new GameObject[2], hands = new GameObject[2], shields = new GameObject[2];
		MeshText[] healthTexts = new MeshText[2], deckTexts = new MeshText[2];
		for (int p = 0; p < 2; p++)
		{
			float side = p == 0 ? -1f : 1f;
			hearts[p] = Make("Heart" + p, match, new Vector3(side * 15f, 3f, 0f), new Vector3(2f, 2f, 0.2f));
			healthTexts[p] = Text("Health", hearts[p], Vector3.zero, font);
			shields[p] = Make("Protect" + p, hearts[p], Vector3.zero);
			shields[p].layer = 8;
			decks[p] = Make("Deck" + p, match, new Vector3(side * 15f, -side * 9f, 0f));
			deckTexts[p] = Text("Count", decks[p], new Vector3(0f, -3f), font);
			hands[p] = Make("Hand" + p, match, new Vector3(0f, p == 0 ? -12f : 14f, 0f));
		}

		GameObject actionBox = Make("ActionBox", match, new Vector3(12f, 12.6f, -12f));
		MeshText actionText = Text("Text", actionBox, Vector3.zero, font);

		// The symbols sit in the box's own units: the box is scaled to 0.011 when shown.
		GameObject trinityBox = Make("TrinityBox", match, new Vector3(0f, 20f, -12f));
		Sprite[] trinity = new Sprite[3];
		for (int i = 0; i < 3; i++)
		{
			trinity[i] = MakeSprite("TrinitySymbol" + i, trinityBox, new Vector3((i - 1) * 300f, 0f), new Vector3(250f, 250f, 10f));
		}

		GameObject moreInfoBox = Make("MoreInfoBox", match, new Vector3(0f, -15.5f, -12f));
		Make("MoreInfo", moreInfoBox, Vector3.zero, new Vector3(6f, 2f, 0.2f));
		GameObject info = Make("CardInfo", match, new Vector3(100f, 0f, -14f));
		Add<Animation>(Make("Panel", info, Vector3.zero));
		MeshText[] infoTexts = { Text("Rarity", info, new Vector3(-9f, 4f), font), Text("Effects", info, new Vector3(0f, 4f), font), Text("Icons", info, new Vector3(-9f, -1f), font), Text("Series", info, new Vector3(-9f, -5f), font) };
		CardInfo cardInfo = Add<CardInfo>(info, "infoText", infoTexts, "franchisePic", MakeSprite("Franchise", info, new Vector3(-9f, -7f)), "cardDatabase", cardData);

		GameObject tutorialBox = Make("TutorialBox", match, new Vector3(0f, 30f, -13f));
		Add<Animation>(Make("Box", tutorialBox, Vector3.zero));
		MeshText tutorialText = Text("Text", tutorialBox, Vector3.zero, font);
		GameObject[] tutorialStuff = new GameObject[5];
		for (int i = 0; i < tutorialStuff.Length; i++)
		{
			tutorialStuff[i] = Make("TutorialPicture" + i, match, new Vector3(40f, 0f, -13f));
		}

		GameObject exitBox = Make("ExitBox", match, new Vector3(0f, 21f, -15f));
		Make("YesButton", exitBox, new Vector3(-3f, 0f), new Vector3(4f, 2f, 0.2f));
		Make("NoButton", exitBox, new Vector3(3f, 0f), new Vector3(4f, 2f, 0.2f));
		Make("ExitButton", match, new Vector3(17f, 12f, 0f), new Vector3(2f, 2f, 0.2f));

		GameObject rounds = Make("RoundCounter", match, Vector3.zero);
		Sprite[] roundCounter = new Sprite[6];
		for (int i = 0; i < 6; i++)
		{
			roundCounter[i] = MakeSprite("Round" + i, rounds, new Vector3((i < 3 ? -2f : 1f) + (i % 3) * 0.5f, 12f));
		}

		GameObject winLose = Make("WinLose", match, new Vector3(-8f, 40f, -15f));
		MeshText winLoseText = Text("Text", winLose, Vector3.zero, font);
		GameObject number = Prefab("Number");
		Text("Text", number, Vector3.zero, font);
		Sprite coin = MakeSprite("Coin", match, new Vector3(0f, 1f, -5f));
		int[] spin = new int[22];
		for (int i = 0; i < spin.Length; i++) spin[i] = i;
		int[] spinB = new int[22];
		for (int i = 0; i < spinB.Length; i++) spinB[i] = (i + 11) % 22;
		coin.animations = new[] { new Sprite.SpriteAnimation { frames = spin }, new Sprite.SpriteAnimation { frames = spinB } };

		Add<GameUpdate>(match,
			"blankCard", CardPrefab(cardData, font), "cards", cards, "cardDatabase", cardData, "battleDatabase", battleData,
			"player", players, "deckText", deckTexts, "handAnchor", hands, "deckAnchor", decks, "healthText", healthTexts,
			"target", targets, "protectFx", shields, "actionBox", actionBox, "actionText", actionText,
			"trinityBox", trinityBox, "moreInfoBox", moreInfoBox, "infoBox", cardInfo,
			"tutorialBox", tutorialBox, "tutorialText", tutorialText, "trinitySymbol", trinity, "exitBox", exitBox,
			"board1", Add<StaticSprite>(Make("Board1Skin", match, new Vector3(-6f, 1f, 20f))),
			"board2", Add<StaticSprite>(Make("Board2Skin", match, new Vector3(6f, 1f, 20f))),
			"miscPrefab", new[] { number, number }, "healthPicture", hearts, "tutorialStuff", tutorialStuff,
			"roundCounter", roundCounter, "roundCounterParent", rounds, "miscFx", new[] { Fx("RoundFx"), Fx("CoinFx") },
			"WinLose", winLose, "WinLoseText", winLoseText, "WinLoseSprite", MakeSprite("Sprite", winLose, Vector3.zero),
			"attackProjectile", Shot("DrawShot", 30), "CoinFlip", coin, "spinSound", Add<AudioSource>(coin.gameObject));
	}
}
