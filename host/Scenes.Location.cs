using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The 22 location scenes, the Map and the objects that live through every scene.
/// </summary>
static partial class Scenes
{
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

	static partial void BuildPersistentGame()
	{
		Music();
	}

	// The dialogue: a box to click on, the portrait, name, line, think bubble and Yes/No (outside "Location",
	// which a conversation hides); the location screen: four character slots of a character icon and two
	// action icons, the arrows, the Map and Deck Manager buttons; then the room itself with its
	// LocationController. The texts come first so their Awake runs before Room hides them.
	static partial void BuildLocation(string scene)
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
	}

	// The map: one child per ELocation (scene name, unlocked ones shown, frame 1 and an animation while
	// unvisited), the marker of the current location, a background to drag on; on the camera, the Deck
	// Manager button and the quit popup.
	static partial void BuildMap()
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
}
