using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// The host that does the engine's part: `dotnet run --project Game.csproj -- [options] [script]`.
/// Options: --data DIR (save folder, default ./save), --scene NAME, --new-save, --complete-library,
/// --unlock-all, --rich, --android, --seed N. Commands, one per line from the script or standard input:
/// look, click PATH, drag FROM TO, key NAME, wait N, quit. Tests use Start, Run and Frames.
/// </summary>
public static class Host
{
	// Frames run after each press or release so that the scripts react.
	private const int Settle = 5;
	private static DebugSettings debugSettings;
	private static Vector3 mouse;
	private static bool button;

	public static int Main(string[] args)
	{
		string script = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" || args[i] == "--scene" || args[i] == "--seed") i++;
			else if (!args[i].StartsWith("--")) script = args[i];
		}
		TextReader input = script == null ? Console.In : File.OpenText(script);
		Start(args);
		for (string line = input.ReadLine(); line != null && !Application.quit; line = input.ReadLine())
		{
			if (script != null && line.Trim().Length > 0) Console.WriteLine("> " + line.Trim());
			Run(line);
		}
		return 0;
	}

	// Applies the options, builds the persistent objects on the first call (later calls reuse them) and loads
	// the first scene: --scene, else the saved current location, else Home2. Gives back what was printed.
	public static string Start(params string[] args)
	{
		string data = Path.Combine(Directory.GetCurrentDirectory(), "save");
		string scene = null;
		int seed = 1;
		HashSet<string> flags = new HashSet<string>();
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data") data = args[++i];
			else if (args[i] == "--scene") scene = args[++i];
			else if (args[i] == "--seed") seed = int.Parse(args[++i]);
			else if (args[i].StartsWith("--")) flags.Add(args[i]);
		}
		Engine.output = new StringBuilder();
		Engine.buildScene = Scenes.Build;
		Application.dataPath = Path.GetFullPath(data);
		Directory.CreateDirectory(Application.dataPath);
		Application.pendingLevel = null;
		Application.quit = false;
		UnityEngine.Random.Seed(seed);
		Time.timeScale = 1;
		mouse = Vector3.zero;
		button = false;
		Input.Set(mouse, button);
		Variables.Platform = flags.Contains("--android") ? Variables.BuildPlatform.Android : Variables.BuildPlatform.Steam;
		object[] switches = { "_alwaysNewSaveFile", flags.Contains("--new-save"), "_startWithCompleteLibrary", flags.Contains("--complete-library"), "_unlockAllLocations", flags.Contains("--unlock-all"), "_startRich", flags.Contains("--rich") };
		if (debugSettings == null)
		{
			Engine.BeginLoad();
			UnityEngine.Object.DontDestroyOnLoad(Scenes.Add<Fetcher>(new GameObject("Fetcher")));
			debugSettings = Scenes.Add<DebugSettings>(new GameObject("DebugSettings"), switches);
			UnityEngine.Object.DontDestroyOnLoad(debugSettings);
			UnityEngine.Object.DontDestroyOnLoad(Scenes.Add<Achievements>(new GameObject("Achievements")));
			Scenes.BuildPersistent();
			Engine.EndLoad();
		}
		else
		{
			for (int i = 0; i < switches.Length; i += 2) Scenes.Set(debugSettings, (string)switches[i], switches[i + 1]);
		}
		if (scene == null)
		{
			scene = Profile.Variables.GetString("CurrentLocation");
			if (scene == "") scene = "Home2";
		}
		// Opened directly, the match and its screens have no location to go back to: the Map stands in for it.
		if ((scene == "Match" || scene == "Deck Select" || scene == "Booster") && string.IsNullOrEmpty(DeckSelectController.LocationScene))
		{
			DeckSelectController.LocationScene = "Map";
		}
		Engine.Load(scene);
		Frames(Settle);
		return Engine.output.ToString();
	}

	// Runs one typed command and gives back what it printed (it is printed as well).
	public static string Run(string commandLine)
	{
		Engine.output = new StringBuilder();
		string line = commandLine.Trim();
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		switch (command)
		{
			case "": break;
			case "look": Look(); break;
			case "click": Click(rest); break;
			case "drag": Drag(rest); break;
			case "key": Key(rest); break;
			case "wait": Frames(int.Parse(rest)); break;
			case "quit": Application.Quit(); break;
			default: Engine.Print("unknown command: " + line); break;
		}
		return Engine.output.ToString();
	}

	// Runs n frames with the current mouse and keys.
	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Frame(mouse, button);
	}

	private static void Frame(Vector3 at, bool down, params KeyCode[] keys)
	{
		mouse = at;
		button = down;
		Input.Set(at, down, keys);
		Engine.Frame();
	}

	// The scene, then each active object that can be clicked, each MeshText's text and each StaticSprite's frame.
	private static void Look()
	{
		Engine.Print("scene: " + Application.loadedLevelName);
		foreach (KeyValuePair<string, GameObject> item in Active())
		{
			GameObject go = item.Value;
			// Layer 8 is where the match puts what its camera does not show.
			if (go.layer == 8) continue;
			BoxCollider box = go.GetComponent<BoxCollider>();
			if (box != null && box.enabled) Engine.Print("click " + item.Key);
			MeshText text = go.GetComponent<MeshText>();
			if (text != null && !string.IsNullOrEmpty(text.Text)) Engine.Print("text " + item.Key + ": " + text.Text);
			StaticSprite sprite = go.GetComponent<StaticSprite>();
			if (sprite != null) Engine.Print("frame " + item.Key + ": " + sprite.CurrentFrame);
			Sprite animated = go.GetComponent<Sprite>();
			if (animated != null) Engine.Print("frame " + item.Key + ": " + animated.GfxFrame);
		}
	}

	// Every active object by its path from the root, in tree order; PATH#N (from 1) where paths repeat.
	private static List<KeyValuePair<string, GameObject>> Active()
	{
		List<KeyValuePair<string, GameObject>> list = new List<KeyValuePair<string, GameObject>>();
		foreach (GameObject go in Engine.objects)
		{
			if (go.transform.parent == null) Walk(go, "", list);
		}
		Dictionary<string, int> count = new Dictionary<string, int>();
		foreach (KeyValuePair<string, GameObject> item in list) count[item.Key] = count.TryGetValue(item.Key, out int c) ? c + 1 : 1;
		Dictionary<string, int> seen = new Dictionary<string, int>();
		for (int i = 0; i < list.Count; i++)
		{
			string path = list[i].Key;
			if (count[path] < 2) continue;
			seen[path] = seen.TryGetValue(path, out int n) ? n + 1 : 1;
			list[i] = new KeyValuePair<string, GameObject>(path + "#" + seen[path], list[i].Value);
		}
		return list;
	}

	private static void Walk(GameObject go, string prefix, List<KeyValuePair<string, GameObject>> list)
	{
		if (!go.activeInHierarchy) return;
		string path = prefix + go.name;
		list.Add(new KeyValuePair<string, GameObject>(path, go));
		foreach (Transform child in go.transform.children.ToArray()) Walk(child.gameObject, path + "/", list);
	}

	private static GameObject Find(string path)
	{
		path = path.Trim().Trim('"');
		foreach (KeyValuePair<string, GameObject> item in Active())
		{
			if (item.Key == path || item.Key == path + "#1") return item.Value;
		}
		return null;
	}

	// Where an object shows on the screen: the centre of its box collider, else its position.
	private static Vector3 ScreenPoint(GameObject go)
	{
		Vector3 at = go.transform.position;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box != null) at = at + Vector3.Scale(box.center, go.transform.lossyScale);
		Camera cam = Camera.main;
		return cam == null ? at : cam.WorldToScreenPoint(at);
	}

	// Mouse over the object, press, hold one frame, release.
	private static void Click(string path)
	{
		GameObject go = Find(path);
		if (go == null)
		{
			Engine.Print("no such object: " + path);
			return;
		}
		Vector3 at = ScreenPoint(go);
		Frame(at, false);
		Frame(at, true);
		Frame(at, true);
		Frame(at, false);
		Frames(Settle);
	}

	// Press over one object, move to the other over ten frames while holding, release there. The two paths are
	// split at the space that makes both of them name active objects.
	private static void Drag(string paths)
	{
		GameObject from = null, to = null;
		for (int i = paths.IndexOf(' '); i >= 0 && to == null; i = paths.IndexOf(' ', i + 1))
		{
			from = Find(paths.Substring(0, i));
			to = from == null ? null : Find(paths.Substring(i + 1));
		}
		if (to == null)
		{
			Engine.Print("no such objects: " + paths);
			return;
		}
		Vector3 a = ScreenPoint(from), b = ScreenPoint(to);
		Frame(a, false);
		Frame(a, true);
		for (int i = 1; i <= 10; i++) Frame(a + (b - a) * (i / 10f), true);
		Frame(b, true);
		Frame(b, false);
		Frames(Settle);
	}

	// A key held for one frame.
	private static void Key(string name)
	{
		KeyCode key;
		if (!Enum.TryParse(name, true, out key))
		{
			Engine.Print("no such key: " + name);
			return;
		}
		Frame(mouse, button, key);
		Frames(Settle);
	}
}
