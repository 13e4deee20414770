/*
 * Drives the game through Host as a player would: each test starts it on a fresh temporary save
 * folder, then runs commands such as look, click, key and wait, and checks the printed lines and
 * the files the game writes there. NewSave seeds that folder with a Quests.txt. Start clears
 * Room.AutoConversation before Host.Start. Copy gives a restart its own copy of a save. TalkUntil
 * steps through a conversation. Static values on GameUpdate, BoosterController and Room outlive a
 * test, so tests that depend on them set them first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Locations, their conversations and the map, driven as a player does; then the save and text rules they rest on.
public class LocationTests
{
	private static string NewSave(string quests = null)
	{
		// A random file name per call keeps each test's save apart, so no test reads files another
		// test wrote.
		string dir = Path.Combine(Path.GetTempPath(), "location-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		// With null no Quests.txt is written; otherwise the text is written as given, one "Key:
		// value" line per quest in these tests.
		if (quests != null) File.WriteAllText(Path.Combine(dir, "Quests.txt"), quests);
		return dir;
	}

	// Starts the game as the command line would; a win or lose conversation left by another test is dropped.
	private static string Start(params string[] args)
	{
		// The lose test sets this value before Host.Start and its conversation then opens with the
		// location, so clearing it here keeps a fresh start on the room itself.
		Room.AutoConversation = null;
		return Host.Start(args);
	}

	// A new save folder holding the files of DIR.
	private static string Copy(string dir)
	{
		string copy = NewSave();
		// Only top-level files are copied, and the restart then writes to the copy, so the first
		// folder stays as the first run left it.
		foreach (string file in Directory.GetFiles(dir)) File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
		return copy;
	}

	// Confirms lines with Escape until the conversation shows TEXT (or closes); gives back the last look.
	private static string TalkUntil(string text)
	{
		string look = "";
		// At most 20 rounds, so a conversation that never closes ends the loop instead of hanging
		// the test; the loop also stops once Room.IsInConversation turns false.
		for (int i = 0; i < 20 && Room.IsInConversation; i++)
		{
			// The wait lets the line appear before the look reads it, and both outputs are joined
			// so the check sees either.
			look = Host.Run("wait 40") + Host.Run("look");
			// With null TEXT nothing matches, so the loop runs until the conversation closes or
			// the 20 rounds are used up.
			if (text != null && look.Contains("text Conversation/Text: " + text)) return look;
			Host.Run("key Escape");
		}
		// If TEXT never showed, the last look is still returned, and the caller's Contains check
		// on it fails.
		return look;
	}

	[Fact]
	public void ALocationShowsItsCharactersAndTheirActions()
	{
		Start("--data", NewSave("ImpatientDealerIntro: 100\n"), "--scene", "TheBigChest");
		string look = Host.Run("look");

		// Icon frames print the enum values as ints, so reordering ECharacter or EAction changes
		// what these lines expect.
		Assert.Contains("frame Location/Character Icon 1/Character Icon: " + (int)ECharacter.ImpatientDealer, look);
		Assert.Contains("frame Location/Character Icon 1/Function Icon 2: " + (int)EAction.Battle, look);
		Assert.Contains("frame Location/Character Icon 2/Character Icon: " + (int)ECharacter.SecurityGuard, look);
		// With this save the Security Guard shows no second function icon, while the Impatient
		// Dealer offers a battle there.
		Assert.DoesNotContain("Character Icon 2/Function Icon 2", look);
		// Before the first meeting the Rock Enthusiast only talks.
		Assert.Contains("frame Location/Character Icon 3/Character Icon: " + (int)ECharacter.RockEnthusiast, look);
		Assert.Contains("frame Location/Character Icon 3/Function Icon 1: " + (int)EAction.Talk, look);
		Assert.DoesNotContain("Character Icon 3/Function Icon 2", look);
		// With this save exactly three characters stand here and no Proceed button is shown.
		Assert.DoesNotContain("Character Icon 4", look);
		Assert.DoesNotContain("Location/Proceed", look);
	}

	[Theory]
	[InlineData("Yes", "RockEnthusiast intro2yes")]
	[InlineData("No", "RockEnthusiast intro2no")]
	public void TheFirstMeetingBranchesOnTheAnswerAndIsSaved(string answer, string line)
	{
		// Only the Impatient Dealer's intro is marked done, so the Rock Enthusiast's first meeting
		// is still ahead.
		string dir = NewSave("ImpatientDealerIntro: 100\n");
		Start("--data", dir, "--scene", "TheBigChest");
		// The character icon is clicked first to open its function icons; Function Icon 1 is then
		// the Talk action.
		Host.Run("click Location/Character Icon 3/Character Icon");
		Host.Run("click Location/Character Icon 3/Function Icon 1");
		string question = TalkUntil("RockEnthusiast intro1");
		Assert.Contains("text Conversation/Name: Rock Enthusiast", question);
		// The question offers Yes and No buttons; the one the test will click must be present.
		Assert.Contains("click Conversation/" + answer, question);

		Host.Run("click Conversation/" + answer);
		Assert.Contains("text Conversation/Text: " + line, Host.Run("wait 40") + Host.Run("look"));
		// Steps through the rest of the chosen branch until the conversation closes.
		TalkUntil(null);

		// The intro ends by offering a battle and saving.
		Assert.Contains("frame Location/Character Icon 3/Function Icon 2: " + (int)EAction.Battle, Host.Run("look"));
		// The game writes Quests.txt itself, so the file is read straight from disk once the
		// conversation has closed.
		Assert.Contains("RockEnthusiastIntro: 100", File.ReadAllText(Path.Combine(dir, "Quests.txt")));
	}

	[Fact]
	public void AcceptingABattleSetsUpAStoryMatchAndLeavesThroughDeckSelect()
	{
		// What a draft match left behind.
		GameUpdate.Draft = true;
		// Draft and P2Rounds are set as a finished draft match leaves them, so the asserts below
		// can show that accepting a story battle clears both.
		GameUpdate.P2Rounds = 2;
		// Both intros are done, so Function Icon 2 offers the battle.
		Start("--data", NewSave("ImpatientDealerIntro: 100\nRockEnthusiastIntro: 100\n"), "--scene", "TheBigChest");
		Host.Run("click Location/Character Icon 3/Character Icon");
		Host.Run("click Location/Character Icon 3/Function Icon 2");
		TalkUntil("RockEnthusiast battle0");
		Host.Run("click Conversation/Yes");
		Assert.Contains("text Conversation/Text: RockEnthusiast battleyes0", Host.Run("wait 40") + Host.Run("look"));

		Assert.Contains("scene: Deck Select", Host.Run("click Conversation/Box") + Host.Run("wait 5"));
		// Accepting sets up the story match: its BattleID, a fresh round count with no last
		// winner, the prize booster and bid, and the scene to come back to.
		Assert.Equal("RockEnthusiastBattle", GameUpdate.BattleID);
		Assert.False(GameUpdate.Draft);
		Assert.Equal(0, GameUpdate.P2Rounds);
		Assert.Equal(-1, GameUpdate.LastWinner);
		Assert.Equal(EBooster.PrincessRemedy, BoosterController.Booster);
		Assert.Equal(10, BoosterController.Bid);
		Assert.Equal("TheBigChest", DeckSelectController.LocationScene);
	}

	[Fact]
	public void TheLoseConversationPlaysWhenTheLocationOpensAndTheRoomFillsAfterIt()
	{
		string dir = NewSave("ImpatientDealerIntro: 100\nRockEnthusiastIntro: 100\n");
		// Set before Host.Start rather than through Start, which would clear it, so the location
		// opens straight into the lose conversation.
		Room.AutoConversation = "RockEnthusiastLose";
		Host.Start("--data", dir, "--scene", "TheBigChest");
		string look = Host.Run("wait 40") + Host.Run("look");
		Assert.Contains("text Conversation/Text: RockEnthusiast lose0", look);
		// No Location/ line is printed while the conversation covers the room.
		Assert.DoesNotContain("Location/", look);

		TalkUntil(null);
		Assert.Contains("frame Location/Character Icon 3/Function Icon 2: " + (int)EAction.Battle, Host.Run("look"));
		// Finishing the lose conversation records one loss in Quests.txt.
		Assert.Contains("LossesRockEnthusiast: 1", File.ReadAllText(Path.Combine(dir, "Quests.txt")));
		// It plays once.
		Host.Start("--data", Copy(dir), "--scene", "TheBigChest");
		Assert.False(Room.IsInConversation);
	}

	[Fact]
	public void AMapTapTravelsToAnUnlockedLocation()
	{
		// HunkBump is both unlocked and visited; School is neither and is absent from the map.
		Start("--data", NewSave("UnlockHunkBump: 100\nVisitedHunkBump: 100\n"), "--scene", "Map");
		string look = Host.Run("look");
		Assert.Contains("frame Map/HunkBump: 0", look);
		Assert.DoesNotContain("Map/School", look);
		// No current location yet, so no marker.
		Assert.DoesNotContain("Current Position", look);

		// A click on an unlocked location loads its scene at once; the wait lets the room fill
		// before the look.
		Assert.Contains("scene: HunkBump", Host.Run("click Map/HunkBump"));
		Assert.Contains("frame Location/Character Icon 2/Character Icon: " + (int)ECharacter.MultifariousMammal, Host.Run("wait 5") + Host.Run("look"));
	}

	[Fact]
	public void EscapeLeavesForTheMapSavingTheLocationThatTheNextStartOpens()
	{
		string dir = NewSave("ImpatientDealerIntro: 100\n");
		Start("--data", dir, "--unlock-all", "--scene", "TheBigChest");
		Assert.Contains("scene: Map", Host.Run("key Escape"));
		// Leaving writes the current location to Profile.txt, not to Quests.txt.
		Assert.Contains("CurrentLocation: TheBigChest", File.ReadAllText(Path.Combine(dir, "Profile.txt")));
		string look = Host.Run("look");
		Assert.Contains("frame Map/TheBigChest: 0", look);
		Assert.Contains("frame Map/HunkBump: 1", look);
		Assert.Contains("Map/Current Position", look);

		// Escape on the map asks first; No stays.
		Host.Run("key Escape");
		Assert.Contains("text Main Camera/Popup/Container/Text: Quit the game?", Host.Run("look"));
		Host.Run("click Main Camera/Popup/Container/Button2");
		Assert.DoesNotContain("Popup", Host.Run("look"));

		// A start with no scene given opens the saved location.
		Assert.Contains("scene: TheBigChest", Start("--data", Copy(dir)));
	}

	[Fact]
	public void AQuestNeverWrittenReadsZeroAndAWrittenOneSurvivesSaveAndLoad()
	{
		string dir = NewSave("Date: 3\n");
		Start("--data", dir, "--scene", "Map");
		Assert.Equal(3, Quests.Log["Date"]);
		// A key absent from the file reads 0 rather than throwing.
		Assert.Equal(0, Quests.Log["NeverWritten"]);

		Quests.Log["Final"] = 6;
		// Services.Save writes the log to the first folder; the copy then carries both keys into a
		// new start.
		Services.Save();
		Start("--data", Copy(dir), "--scene", "Map");
		Assert.Equal(6, Quests.Log["Final"]);
		Assert.Equal(3, Quests.Log["Date"]);
	}

	[Fact]
	public void FetcherFindsTextsByFileAndKey()
	{
		Start("--data", NewSave(), "--scene", "Map");
		// A key is a file name, an underscore and an entry, so Characters_RockEnthusiast reads
		// RockEnthusiast from the Characters text.
		Assert.Equal("Rock Enthusiast", Fetcher.Text["Characters_RockEnthusiast"]);
		// A missing entry in a present file gives NOT FOUND, a missing file gives the whole key
		// followed by NOT FOUND!, and a key with no underscore throws.
		Assert.Equal("NOT FOUND", Fetcher.Text["Characters_Nobody"]);
		Assert.Equal("Nowhere_Nothing NOT FOUND!", Fetcher.Text["Nowhere_Nothing"]);
		Assert.Throws<Exception>(() => Fetcher.Text["NoUnderscore"]);
	}

	[Fact]
	public void FetcherPutsInThePlayersNameAndTheGivenValues()
	{
		Start("--data", NewSave(), "--scene", "Map");
		// The text is written beside the test binaries under Assets/Resources/Text, where the
		// FetchTest prefix finds it, and the finally deletes it so later runs never see it.
		string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", "Text", "FetchTest.txt");
		File.WriteAllText(file, "line: %p has {gold} {unknown} gold {left\n");
		try
		{
			var vars = new System.Collections.Generic.Dictionary<string, string> { { "gold", "5" } };
			// %p becomes the player's name, Player while none is set; only braces naming a given
			// variable are replaced, and an unknown or unclosed brace stays as written.
			Assert.Equal("Player has 5 {unknown} gold {left", Fetcher.Text.Fetch("FetchTest_line", vars));
			Profile.Variables.SetString("Name", "Ann");
			// With no variables given, {gold} stays as written too.
			Assert.Equal("Ann has {gold} {unknown} gold {left", Fetcher.Text.Fetch("FetchTest_line"));
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void ACompleteLibraryHoldsEveryCardAndCopiesAreTheCallersOwn()
	{
		// With --complete-library, Copy gives back 190 entries.
		Start("--data", NewSave(), "--complete-library", "--scene", "Map");
		var copy = Library.Copy();
		Assert.Equal(190, copy.Count);
		// Changing an entry's Amount and clearing the list leave the library as it was, so Copy
		// hands out new entries, not the library's own.
		copy[0].Amount = 0;
		copy.Clear();
		Assert.Equal(190, Library.Copy().Count);
		Assert.NotEqual(0, Library.Copy()[0].Amount);
	}
}
