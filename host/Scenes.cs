using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What each scene holds, as Unity's scene files would. Build makes the Main Camera and calls the builder
/// that the scene's owner writes in host/Scenes.*.cs; the helpers below are shared by those builders.
/// </summary>
static partial class Scenes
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
		BuildPersistentGame();
	}

	static partial void BuildLocation(string scene);
	static partial void BuildMap();
	static partial void BuildPersistentGame();
	static partial void BuildMatch();
	static partial void BuildDeckManager();
	static partial void BuildDeckEditor();
	static partial void BuildDeckSelect();
	static partial void BuildDraftEditor();
	static partial void BuildBooster();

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
}
