using System.IO;
using UnityEngine;
using Xunit;

// The characters' talk and battle conversations, followed through the real rooms (HunkBump's Bouncer).
public class CharacterTests
{
	private const string Bouncer = "Location/Character Icon 1/";

	private static string NewSave(string quests)
	{
		string dir = Path.Combine(Path.GetTempPath(), "character-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "Quests.txt"), quests);
		File.WriteAllText(Path.Combine(dir, "Deck_1.txt"), "0\n" + "1,2,3,4,5,1,2,3,4,5,1,2,3,4,5,1,2,3,4,5,1,2,3,4,5,\n");
		return dir;
	}

	// Lets the line on screen finish and gives back what the screen shows.
	private static string Line()
	{
		Host.Run("wait 40");
		return Host.Run("look");
	}

	// The path of the clickable object on screen whose path ends with END.
	private static string Clickable(string look, string end)
	{
		foreach (string line in look.Split('\n'))
		{
			if (line.StartsWith("click ") && line.EndsWith(end)) return line.Substring(6);
		}
		return end;
	}

	private static void WaitFor(string scene)
	{
		for (int i = 0; i < 20 && Application.loadedLevelName != scene; i++) Host.Run("wait 20");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void BouncerTalkSaysHisLineAndGivesTheRoomBack()
	{
		// A win or lose conversation that an earlier match left is dropped.
		Room.AutoConversation = null;
		Host.Start("--data", NewSave("Tutorial: 4\n"), "--scene", "HunkBump");
		Assert.Contains("frame Location/Character Icon 3/Character Icon: " + (int)ECharacter.MysteriousHunk, Host.Run("look"));
		Host.Run("click " + Bouncer + "Character Icon");
		Host.Run("click " + Bouncer + "Function Icon 1");
		Assert.Contains("Text: Bouncer idle0", Line());

		Host.Run("key Escape");
		Host.Run("wait 5");
		Assert.False(Room.IsInConversation);
		Assert.Equal("HunkBump", Application.loadedLevelName);
	}

	[Fact]
	public void BouncerBattlePlaysItsOwnTableEntryAndALossPlaysBouncerLose()
	{
		// A win or lose conversation that an earlier match left is dropped.
		Room.AutoConversation = null;
		Host.Start("--data", NewSave("Tutorial: 4\nLegendaryHunkBump: 5\n"), "--scene", "HunkBump");
		Host.Run("click " + Bouncer + "Character Icon");
		Host.Run("click " + Bouncer + "Function Icon 2");
		Assert.Contains("Text: Bouncer battle0", Line());
		Host.Run("click " + Clickable(Host.Run("look"), "/Yes"));
		Assert.Contains("Text: Bouncer battleyes0", Line());
		Host.Run("key Escape");
		WaitFor("Deck Select");

		Host.Run("click Deck Select/Deck_1/Deck");
		WaitFor("Match");
		// Lets the match deal its hands before it is left.
		Host.Run("wait 200");
		string match = Host.Run("look");
		Assert.Equal("BouncerBattle", GameUpdate.BattleID);
		// Board 4 is BouncerBattle's board in the battle table; battle 0, the fallback, has board 0.
		Assert.Contains("frame Match/Board2Skin: 4", match);

		// Leaving the match counts as a loss, so HunkBump plays BouncerLose.
		Host.Run("click Match/ExitButton");
		Host.Run("wait 20");
		Host.Run("click Match/ExitBox/YesButton");
		WaitFor("HunkBump");
		Assert.Contains("Text: Bouncer lose0", Line());
		Host.Run("key Escape");
		Host.Run("wait 5");
		Assert.Equal((int)EResult.Lose, Quests.Log["ResultBouncer"]);
		Assert.Equal(1, Quests.Log["LossesBouncer"]);
		Assert.Equal(5, Quests.Log["LegendaryHunkBump"]);
		string room = Host.Run("look");
		Assert.Contains("click " + Bouncer + "Function Icon 2", room);
		Assert.DoesNotContain("Location/Proceed", room);
	}

	[Fact]
	public void BouncerWinAtStep5OpensHunkBump2AndEndsHisBattle()
	{
		Room.AutoConversation = "BouncerWin";
		Host.Start("--data", NewSave("Tutorial: 4\nLegendaryHunkBump: 5\n"), "--scene", "HunkBump");
		Assert.Contains("Text: Bouncer win0", Line());
		Host.Run("key Escape");
		Host.Run("wait 5");
		Assert.Equal((int)EResult.Win, Quests.Log["ResultBouncer"]);
		Assert.Equal(6, Quests.Log["LegendaryHunkBump"]);
		Assert.Equal(100, Quests.Log["UnlockHunkBump2"]);
		string room = Host.Run("look");
		Assert.DoesNotContain(Bouncer + "Function Icon 2", room);
		Assert.Contains("click Location/Proceed", room);
	}

	[Fact]
	public void BouncerWinBeforeStep5ChangesNoStep()
	{
		Room.AutoConversation = "BouncerWin";
		Host.Start("--data", NewSave("Tutorial: 4\nLegendaryHunkBump: 3\n"), "--scene", "HunkBump");
		Line();
		Host.Run("key Escape");
		Host.Run("wait 5");
		Assert.Equal((int)EResult.Win, Quests.Log["ResultBouncer"]);
		Assert.Equal(3, Quests.Log["LegendaryHunkBump"]);
		Assert.Contains("click " + Bouncer + "Function Icon 2", Host.Run("look"));
	}
}
