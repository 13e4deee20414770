using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The tutorial and story conversations, followed through the real rooms.
public class StoryTests
{
	// A fresh save folder; the static AutoConversation that an earlier match may have left is cleared too.
	private static string NewSave(string quests = null)
	{
		Room.AutoConversation = null;
		string dir = Path.Combine(Path.GetTempPath(), "story-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		if (quests != null) File.WriteAllText(Path.Combine(dir, "Quests.txt"), quests);
		return dir;
	}

	// Confirms each line of the conversation on screen until it closes or its scene is left.
	private static void Talk()
	{
		string scene = Application.loadedLevelName;
		for (int i = 0; i < 20; i++)
		{
			Host.Run("wait 40");
			if (!Room.IsInConversation || Application.loadedLevelName != scene) return;
			Host.Run("key Escape");
		}
		Assert.Fail("the conversation in " + scene + " did not end");
	}

	private static void WaitFor(string scene)
	{
		for (int i = 0; i < 20 && Application.loadedLevelName != scene; i++) Host.Run("wait 20");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	// Plays the tutorial match as a player would: confirms each page, puts the hand's cards down in a row,
	// attacks the opponent's defense and revives the disabled card, until the match has ended.
	private static void PlayTutorialMatch()
	{
		int[] slots = { 3, 4, 5, 0, 1, 2, 6, 7, 8 };
		string page = null;
		for (int i = 0; i < 300 && Application.loadedLevelName == "Match"; i++)
		{
			string look = Host.Run("wait 30") + Host.Run("look");
			Match text = Regex.Match(look, "text Match/TutorialBox/Text: (.*)");
			var cards = Regex.Matches(look, @"text (Cards/\S+): Card (\d+) .* player 0 (hand|board) (\d)").Cast<Match>().ToList();
			if (text.Success && text.Groups[1].Value != page)
			{
				page = text.Groups[1].Value;
				if (page.Contains("Now you get to attack")) Host.Run("click Match/Heart1");
				else if (page.Contains("pick a disabled card")) Host.Run("click " + cards.First(c => c.Groups[3].Value == "board" && c.Groups[2].Value == "0").Groups[1].Value);
				else Host.Run("click Match/TutorialBox");
				continue;
			}
			Match hand = cards.FirstOrDefault(c => c.Groups[3].Value == "hand");
			int free = slots.FirstOrDefault(s => !cards.Any(c => c.Groups[3].Value == "board" && c.Groups[4].Value == s.ToString()));
			// A card only goes down on the player's turn; otherwise the next round tries again.
			if (hand != null) Host.Run("drag " + hand.Groups[1].Value + " Match/Board0/Slot" + free);
		}
	}

	[Fact]
	public void NewGamePlaysTheTutorialAndItsMatchToTheMapAndOnToSchool()
	{
		Assert.Contains("scene: Home2", Host.Start("--data", NewSave()));
		Talk();
		Assert.Equal(1, Quests.Log["Tutorial"]);
		Assert.DoesNotContain("Location/Map", Host.Run("look"));

		Host.Run("click Location/Receed");
		WaitFor("Home");
		// Tutorial2 ends on a frozen line and goes straight to the tutorial match.
		Talk();
		WaitFor("Match");
		Assert.True(GameUpdate.Tutorial);
		PlayTutorialMatch();

		// Back at Home, FishbunWin records the win and Tutorial3 follows it.
		WaitFor("Home");
		Talk();
		Assert.Equal((int)EResult.Win, Quests.Log["ResultFishbun"]);
		Assert.False(GameUpdate.Tutorial);
		Host.Run("wait 5");
		Talk();
		Assert.Equal(3, Quests.Log["Tutorial"]);
		string home = Host.Run("look");
		Assert.Contains("click Location/Map", home);
		Assert.Contains("click Location/Deck Manager", home);

		Host.Run("click Location/Map");
		WaitFor("Map");
		Host.Run("click Map/School");
		WaitFor("School");
		Talk();
		Assert.Equal(4, Quests.Log["Tutorial"]);
		Assert.Equal(1, Quests.Log["LegendaryTheCave"]);
		Assert.Contains("click Location/Map", Host.Run("look"));
	}

	[Fact]
	public void School2PlaysSmallBossWin2ByItselfOnceAndWithTheCaveDoneOpensTheMall()
	{
		string save = NewSave("Tutorial: 4\nLegendarySchool: 5\nLegendaryTheCave: 100\nUnlockSchool2: 100\n");
		Host.Start("--data", save, "--scene", "School2");
		Assert.Contains("Text: SmallBoss win10", Host.Run("wait 40") + Host.Run("look"));
		Talk();
		Assert.Equal(100, Quests.Log["LegendarySchool"]);
		Assert.Equal(100, Quests.Log["UnlockMall"]);

		Host.Start("--data", save, "--scene", "School2");
		Assert.False(Room.IsInConversation);
	}
}
