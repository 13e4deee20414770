/*
 * Each test writes a fresh temporary save folder, starts the game on a shop scene through Host
 * commands, and checks the loaded scene, the Library and Profile contents, and the saved text
 * files. NewSave must run before Answer, because Host.Start reads that folder. Answer clicks a
 * character's function, confirms with Yes and returns the text shown next.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The four shops, used as a player does: gold, library and quests are set in the test's own save folder.
public class ShopTests
{
	private static string NewSave(string quests, string profile, string library = null)
	{
		string dir = Path.Combine(Path.GetTempPath(), "shop-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "Quests.txt"), quests);
		File.WriteAllText(Path.Combine(dir, "Profile.txt"), profile);
		// When library is null no Library.txt is written; the buy tests that pass none start from
		// 30 cards, as their asserts show.
		if (library != null) File.WriteAllText(Path.Combine(dir, "Library.txt"), library);
		return dir;
	}

	private static int Copies(int id)
	{
		// Sums Amount over every entry with this ID, so copies split across several entries count
		// together.
		return Library.Copy().Where(e => e.ID == id).Sum(e => e.Amount);
	}

	// Opens SCENE, clicks the first character's action ACTION and answers Yes; gives back the line that follows,
	// then confirms it.
	private static string Answer(string dir, string scene, int action)
	{
		// Clears the static auto conversation, so that one left by an earlier test does not play
		// before the clicked one.
		Room.AutoConversation = null;
		Host.Start("--data", dir, "--scene", scene);
		Host.Run("click Location/Character Icon 1/Character Icon");
		Host.Run("click Location/Character Icon 1/Function Icon " + action);
		Host.Run("wait 40");
		Host.Run("click Conversation/Yes");
		// The output of wait and of look are joined, so the returned text holds the clerk's line
		// wherever it shows up.
		string line = Host.Run("wait 40") + Host.Run("look");
		Host.Run("click Conversation/Box");
		Host.Run("wait 20");
		return line;
	}

	[Fact]
	public void BuyPaysForAPackOfThreeCardsAndGoesBackToTheMall()
	{
		string dir = NewSave("ClerkIntro: 100\n", "Gold: 60\n");
		Answer(dir, "Mall", 1);
		Assert.Equal("Booster", Application.loadedLevelName);
		// The 30 starting cards plus a pack of three give 33.
		Assert.Equal(33, Library.Copy().Sum(e => e.Amount));
		// 60 gold minus a price of 50 leaves 10, and the next test's 49 gold is refused.
		Assert.Contains("Gold: 10", File.ReadAllText(Path.Combine(dir, "Profile.txt")));
		Host.Run("click Booster");
		Host.Run("wait 20");
		Assert.Equal("Mall", Application.loadedLevelName);
	}

	[Fact]
	public void WithoutEnoughGoldTheClerkSaysSoAndNothingChanges()
	{
		string dir = NewSave("ClerkIntro: 100\n", "Gold: 49\n");
		Assert.Contains("Text: Clerk nogold0", Answer(dir, "Mall", 1));
		Assert.Equal("Mall", Application.loadedLevelName);
		Assert.Equal(49, Profile.Variables["Gold"]);
		Assert.Equal(30, Library.Copy().Sum(e => e.Amount));
	}

	[Theory]
	[InlineData("", 0)]
	[InlineData("UnlockedBoard15: 100\n", 15)]
	public void BoardMovesToTheNextBoardAndBoard15WaitsForItsUnlock(string unlock, int next)
	{
		string dir = NewSave("ClerkIntro: 100\n", "Gold: 200\nBoard: 14\n" + unlock);
		Answer(dir, "Mall", 2);
		// With Board 14 the expected result is 15 only when UnlockedBoard15 is set, and 0
		// otherwise.
		Assert.Equal(next, Profile.Variables["Board"]);
		Assert.Contains("Gold: 0", File.ReadAllText(Path.Combine(dir, "Profile.txt")));
	}

	[Fact]
	public void AlchemyGivesTheCombinedCard()
	{
		string dir = NewSave("LegendaryScienceLab: 3\n", "Gold: 500\n");
		Answer(dir, "ScienceLab", 2);
		Assert.Equal("Booster", Application.loadedLevelName);
		// Card 15 is the table's one card of the series "Combined".
		Assert.Equal(1, Copies(15));
		Assert.Equal(0, Profile.Variables["Gold"]);
	}

	[Fact]
	public void RecyclePaysForTheCopiesAboveTheDeckLimitsAndThenHasNoneLeft()
	{
		// Card 3 is common (limit 5), 100 uncommon (3), 186 rare (1).
		string dir = NewSave("", "", "3: 7\n100: 4\n186: 2\n");
		Answer(dir, "TurnipCorp", 2);
		Assert.Equal(new[] { 5, 3, 1 }, new[] { Copies(3), Copies(100), Copies(186) });
		// The four copies above the limits (2 common, 1 uncommon, 1 rare) pay 20 gold in total.
		Assert.Equal(20, Profile.Variables["Gold"]);
		Assert.Contains("3: 5", File.ReadAllText(Path.Combine(dir, "Library.txt")));

		// A second recycle finds no copies above the limits, so the intern answers recyclenone.
		Host.Run("click Location/Character Icon 1/Function Icon 2");
		Assert.Contains("Text: Intern recyclenone0", Host.Run("wait 40") + Host.Run("look"));
	}
}
