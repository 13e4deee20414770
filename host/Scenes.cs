using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

/// <summary>
/// What each scene holds, as Unity's scene files would. Build makes the Main Camera and calls the scene's
/// builder: the 22 locations and the Map, the Match, then the deck, draft and booster screens.
/// </summary>
static class Scenes
{
	private static readonly string[] locations = { "Home", "Home2", "School", "School2", "BattleStadium", "BearMine", "DarkAlley", "HauntedHouse", "HouseOnWheels", "HouseOnWheels2", "HunkBump", "HunkBump2", "Mall", "RivalsHome", "ScienceLab", "ScienceLab2", "SkatePark", "TheBigChest", "TheBigChest2", "TheCave", "TurnipCorp", "TurnipCorp2" };

	public static void Build(string scene)
	{
		MainCamera();
		if (Array.IndexOf(locations, scene) >= 0)
		{
			BuildLocation(scene);
			return;
		}
		switch (scene)
		{
			case "Map": BuildMap(); break;
			case "Deck Manager": BuildDeckManager(); break;
			case "Deck Editor": BuildDeckEditor(); break;
			case "Deck Select": BuildDeckSelect(); break;
			case "Draft Editor": BuildDraftEditor(); break;
			case "Booster": BuildBooster(); break;
			case "Match": BuildMatch(); break;
			default: Debug.LogError("Unknown scene: " + scene); break;
		}
	}

	// The objects that live through every scene besides Fetcher, DebugSettings and Achievements.
	public static void BuildPersistent()
	{
		Music();
	}

	// A new active object NAME under PARENT (null: a root object) at local position POS, scale 1; with a
	// BoxCollider of size BOX when BOX is given.
	public static GameObject Make(string name, GameObject parent, Vector3 pos, Vector3? box = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		go.transform.localPosition = pos;
		if (box != null) Add<BoxCollider>(go, "_size", box.Value);
		return go;
	}

	// Adds a T to GO and sets its fields (public or private) from name/value pairs before its Awake runs.
	public static T Add<T>(GameObject go, params object[] fields) where T : Component
	{
		Engine.BeginLoad();
		try
		{
			T c = go.AddComponent<T>();
			for (int i = 0; i + 1 < fields.Length; i += 2) Set(c, (string)fields[i], fields[i + 1]);
			return c;
		}
		finally
		{
			Engine.EndLoad();
		}
	}

	// Sets a field (public or private, of the object's class or a base class) by name, as Unity's inspector
	// does; numbers are converted to the field's type.
	public static void Set(object target, string field, object value)
	{
		FieldInfo f = Field(target, field);
		if (value != null && !f.FieldType.IsInstanceOfType(value) && value is IConvertible)
		{
			value = f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, value) : Convert.ChangeType(value, f.FieldType);
		}
		f.SetValue(target, value);
	}

	// Reads a field (public or private) by name.
	public static object Get(object target, string field)
	{
		return Field(target, field).GetValue(target);
	}

	private static FieldInfo Field(object target, string field)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (f != null) return f;
		}
		throw new ArgumentException(target.GetType().Name + " has no field " + field);
	}

	// A blank material named NAME.
	public static Material Mat(string name)
	{
		return new Material(name);
	}

	// The "Main Camera" object with a Camera at (0, 0, -50) looking along +z; made once per scene (Build does).
	public static GameObject MainCamera()
	{
		GameObject cam = GameObject.Find("Main Camera");
		if (cam != null) return cam;
		cam = Make("Main Camera", null, new Vector3(0, 0, -50));
		Add<Camera>(cam);
		return cam;
	}

	// A prefab: an object tree that is never active in the scene itself; Object.Instantiate makes live copies.
	// Give it children with Make(..., prefab, ...).
	public static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		go.asset = true;
		return go;
	}

	// The 22 location scenes and the Map.

	// Per room, the speakers whose portrait materials its conversations use (one material each, named after
	// the speaker, as Room matches them by name).
	private static readonly Dictionary<string, string[]> speakers = new Dictionary<string, string[]>
	{
		{ "BattleStadium", new[] { "GreenCrystal", "HipSkater", "LittleDude", "MysteriousTurnip", "TheBiggestFan" } },
		{ "BearMine", new[] { "BumptiousMiner", "FrogFan", "Self", "VeteranMiner" } },
		{ "DarkAlley", new[] { "GangLeader", "TheBruiser", "TheKid" } },
		{ "HauntedHouse", new[] { "EvilPuppet", "FreezingGhost", "HoveringSheet" } },
		{ "Home", new[] { "Fishbun", "Self", "TwoFacedBoy" } },
		{ "Home2", new[] { "MultifariousMammal", "RockEnthusiast", "RockEnthusiast2", "Self" } },
		{ "HouseOnWheels", new[] { "BeardedStranger", "CoolChick" } },
		{ "HouseOnWheels2", new[] { "FieryWoman", "MysteriousElf", "Self", "TheKid" } },
		{ "HunkBump", new[] { "Bouncer", "DazzlingMan", "MultifariousMammal", "MysteriousHunk", "RockEnthusiast", "RockEnthusiast2", "Self" } },
		{ "HunkBump2", new[] { "CleanupCrew", "DazzlingMan", "Hothead" } },
		{ "Mall", new[] { "Bookworm", "Clerk", "GreenCrystal", "LittleDude", "Loafer", "Self" } },
		{ "RivalsHome", new[] { "ExcitableStudent", "LittleDude" } },
		{ "School", new[] { "ExcitableStudent", "Fishbun", "Loafer", "Self" } },
		{ "School2", new[] { "HipSkater", "SmallBoss" } },
		{ "ScienceLab", new[] { "FailedExperiment", "Salaryman", "Scientist" } },
		{ "ScienceLab2", new[] { "Cybermaster", "MysteriousScientist", "Self" } },
		{ "SkatePark", new[] { "HipSkater", "LittleDude", "MysteriousSkater", "RudeSkater", "TallSkater" } },
		{ "TheBigChest", new[] { "ImpatientDealer", "MultifariousMammal", "RockEnthusiast", "RockEnthusiast2", "SecurityGuard", "Self" } },
		{ "TheBigChest2", new[] { "MysteriousLady", "MysteriousLady2", "Self", "TheCardKing" } },
		{ "TheCave", new[] { "Delinquent", "MagicalFox", "SmugFalconer", "Stoneface" } },
		{ "TurnipCorp", new[] { "BusinessCasualMan", "Intern", "SuitedTurnip" } },
		{ "TurnipCorp2", new[] { "EerieTycoon", "RudeSkater" } },
	};

	private static MeshTextFont blankFont;

	// The dialogue: a box to click on, the portrait, name, line, think bubble and Yes/No (outside "Location",
	// which a conversation hides); the location screen: four character slots of a character icon and two
	// action icons, the arrows, the Map and Deck Manager buttons; then the room itself with its
	// LocationController and the card table. The texts come first so their Awake runs before Room hides them.
	private static void BuildLocation(string scene)
	{
		Add<CameraFader>(MainCamera());
		GameObject conversation = Make("Conversation", null, Vector3.zero);
		GameObject box = Make("Box", conversation, new Vector3(0, -3, 1), new Vector3(13, 3.8f, 1));
		GameObject actor = Make("Actor", conversation, new Vector3(-4.5f, 0.5f, 0.5f));
		Add<MeshRenderer>(actor);
		GameObject bubble = Make("Think Bubble", conversation, new Vector3(-2, 2.5f, 0.5f));
		GameObject bubbleIcon = Make("Icon", bubble, Vector3.zero);
		Add<MeshRenderer>(bubbleIcon);
		Add<ConversationContainer>(conversation,
			"Actor", Add<StaticSprite>(actor),
			"Name", Label(Make("Name", conversation, new Vector3(-6, -1.4f, 0.5f))),
			"Text", Label(Make("Text", conversation, new Vector3(-6, -2.2f, 0.5f))),
			"ThinkBubble", bubble,
			"ThinkBubbleIcon", Add<StaticSprite>(bubbleIcon),
			"Yes", Make("Yes", conversation, new Vector3(3, 0.5f, 0), new Vector3(2, 1, 1)),
			"No", Make("No", conversation, new Vector3(5.5f, 0.5f, 0), new Vector3(2, 1, 1)),
			"_box", box);

		GameObject location = Make("Location", null, Vector3.zero);
		GameObject[] slots = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// LocationController reads the slot number from the 16th character of the slot's name.
			slots[i] = Make("Character Icon " + (i + 1), location, new Vector3(-4 + i * 8 / 3f, 2, 0));
			Icon(Make("Character Icon", slots[i], Vector3.zero, new Vector3(2.4f, 2.4f, 1)));
			for (int id = 1; id < 3; id++)
			{
				// Drawn in pixels at the controller's icon scale; they rest behind the character icon.
				GameObject action = Icon(Make("Function Icon " + id, slots[i], new Vector3(0, 0, 0.45f), new Vector3(500, 500, 100)));
				action.transform.localScale = new Vector3(0.0035f, 0.0035f, 0.0035f);
			}
		}
		GameObject proceed = Make("Proceed", location, new Vector3(6, -0.5f, 0), new Vector3(1.2f, 1.2f, 1));
		GameObject receed = Make("Receed", location, new Vector3(-6, -0.5f, 0), new Vector3(1.2f, 1.2f, 1));
		Add<AnimationStarter>(proceed);
		Add<AnimationStarter>(receed);
		Add<AnimationStarter>(Make("Map", location, new Vector3(6, 4.2f, 0), new Vector3(1.2f, 1.2f, 1)));
		Add<AnimationStarter>(Make("Deck Manager", location, new Vector3(4.5f, 4.2f, 0), new Vector3(1.2f, 1.2f, 1)));

		Music();

		string[] names = speakers[scene];
		Material[] materials = new Material[names.Length];
		LocationController.VoiceSettings[] voices = new LocationController.VoiceSettings[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			materials[i] = Mat(names[i]);
			voices[i] = new LocationController.VoiceSettings { Name = names[i] };
		}
		GameObject room = Make("Room", null, Vector3.zero);
		Add<LocationController>(room, "_characterObjects", slots, "_proceedObject", proceed, "_receedObject", receed, "_voiceSettings", voices, "_moveSpeed", 40f);
		typeof(Scenes).GetMethod("Add").MakeGenericMethod(Type.GetType(scene)).Invoke(null, new object[] { room, new object[] { "_conversationMaterials", materials } });
		// The card table, which the alchemy and recycle shops read.
		ScreenCardData(room);
	}

	// The map: one child per ELocation (scene name, unlocked ones shown, frame 1 and an animation while
	// unvisited), the marker of the current location, a background to drag on; on the camera, the Deck
	// Manager button and the quit popup.
	private static void BuildMap()
	{
		GameObject cam = MainCamera();
		Add<CameraFader>(cam);
		GameObject map = Make("Map", null, Vector3.zero);
		Make("Background", map, new Vector3(0, 0, 10), new Vector3(60, 40, 1));
		for (int i = 0; i < 15; i++)
		{
			GameObject place = Make(((ELocation)i).ToString(), map, new Vector3(-5.2f + i % 5 * 2.6f, 2.6f - i / 5 * 2.6f, 0), new Vector3(2, 2, 1));
			Add<StaticSprite>(place);
			Add<Animation>(place);
		}
		GameObject marker = Make("Current Position", map, new Vector3(0, 0, -0.5f));
		Add<StaticSprite>(marker);
		Make("Deck Manager", cam, new Vector3(5.5f, 4.2f, 40), new Vector3(1.2f, 1.2f, 1));

		GameObject popup = Make("Popup", cam, new Vector3(0, 0, 30));
		GameObject container = Make("Container", popup, Vector3.zero);
		GameObject[] buttons = { Make("Button1", container, new Vector3(-2, -1.5f, 0), new Vector3(2.5f, 1.2f, 1)), Make("Button2", container, new Vector3(2, -1.5f, 0), new Vector3(2.5f, 1.2f, 1)) };
		foreach (GameObject button in buttons)
		{
			Add<StaticSprite>(button);
			Label(Make("Label", button, new Vector3(-1, 0, -0.1f)));
		}
		Add<Popup>(popup, "Container", container, "_text", Label(Make("Text", container, new Vector3(-3, 1, 0))), "_buttons", buttons);
		container.SetActive(false);

		Add<MapController>(map, "_mapContainer", map, "_currentPosObj", marker.transform, "_popup", popup.GetComponent<Popup>());
	}

	// The music and ambiance players (each replaces the one kept from the scene before).
	private static void Music()
	{
		GameObject music = Make("Music", null, Vector3.zero);
		Add<AudioSource>(music);
		Add<MusicPlayer>(music);
		GameObject ambiance = Make("Ambiance", null, Vector3.zero);
		Add<AudioSource>(ambiance);
		Add<AmbiancePlayer>(ambiance);
	}

	private static GameObject Icon(GameObject go)
	{
		Add<StaticSprite>(go);
		Add<AnimationStarter>(go);
		return go;
	}

	// A MeshText in the blank font.
	private static MeshText Label(GameObject go)
	{
		return Add<MeshText>(go, "_font", BlankFont(), "text", "");
	}

	// A font with a blank glyph for every printable ASCII character.
	public static MeshTextFont BlankFont()
	{
		if (blankFont != null) return blankFont;
		blankFont = ScriptableObject.CreateInstance<MeshTextFont>();
		blankFont.Material = Mat("Font");
		blankFont.LineHeight = 0.5f;
		blankFont.Spacing = 0.02f;
		blankFont.SpaceWidth = 0.2f;
		blankFont.Quads = new MeshTextQuad[94];
		for (int c = 33; c < 127; c++)
		{
			blankFont.Quads[c - 33] = new MeshTextQuad(c, new[] { new Vector3(0, 0.4f, 0), new Vector3(0.25f, 0.4f, 0), new Vector3(0, 0, 0), new Vector3(0.25f, 0, 0) }, new Vector2[4], new[] { 0, 1, 2, 2, 1, 3 });
		}
		return blankFont;
	}

	// The Match scene: GameUpdate with what it reads back (boards, hands, decks, health, targets, boxes), the
	// card and projectile prefabs, and the two JSON tables in their CardData and BattleData components.
	// Player 0's board is on the left, player 1's on the right, player 0's hand along the bottom.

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

	private static void BuildMatch()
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

	// The deck screens and the prize screen: Deck Manager, Deck Editor, Deck Select, Draft Editor, Booster.
	// Cards are copies of the Match's blankCard prefab, and texts use its font.

	private static void BuildDeckManager()
	{
		GameObject root = ScreenRoot("Deck Manager");
		GameObject map = Make("Map", root, new Vector3(-5.5f, 4.3f, 0), new Vector3(1.5f, 0.8f, 0.1f));
		Add<DeckManagerController>(root, "_deck", ScreenSlots(root), "_mapButton", map, "_popup", ScreenPopup(root, TextFont()));
	}

	private static void BuildDeckSelect()
	{
		GameObject root = ScreenRoot("Deck Select");
		Add<DeckSelectController>(root, "_deck", ScreenSlots(root), "_notification", ScreenNotification(root, TextFont()));
	}

	private static void BuildDeckEditor()
	{
		ScreenEditor<DeckEditorController>("Deck Editor");
	}

	private static void BuildDraftEditor()
	{
		ScreenEditor<DraftEditorController>("Draft Editor");
	}

	// The prize cards in a row and a text; a click anywhere goes on.
	private static void BuildBooster()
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
		GameObject card = (GameObject)UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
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
