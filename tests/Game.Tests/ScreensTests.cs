/*
 * Drives the deck manager, deck editor, draft editor, deck select and booster scenes through Host
 * commands, then checks what they show, the save files they write and the static values they
 * leave. Each test gets its own temporary save folder from NewSave, optionally seeded with a
 * Library.txt. WaitFor polls until a scene has loaded, and Slot and ToDeck find and drag cards in
 * an editor's library view. Entries reaches an editor's private lists by reflection, and DeckFile
 * parses a saved deck. Static values on GameUpdate, BoosterController, DeckSelectController and
 * Room persist across scene loads and tests, so each test sets the ones it relies on before
 * starting.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The deck screens, the draft editor and the prize screen, driven as a player does.
public class ScreensTests
{
	private static string NewSave(string library = null)
	{
		// A random name per call keeps every test's save apart.
		string dir = Path.Combine(Path.GetTempPath(), "screens-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		// Library.txt lines read "ID: Amount" here; with no file the game starts from the starter
		// collection checked in the first test.
		if (library != null) File.WriteAllText(Path.Combine(dir, "Library.txt"), library);
		return dir;
	}

	private static void WaitFor(string scene)
	{
		// Up to 20 waits, then the Assert fails and names the scene actually loaded.
		for (int i = 0; i < 20 && Application.loadedLevelName != scene; i++) Host.Run("wait 20");
		Assert.Equal(scene, Application.loadedLevelName);
		// One more wait gives the new scene time to settle before the test looks at it.
		Host.Run("wait 20");
	}

	// The editor's library slot that shows card ID.
	private static string Slot(string editor, int id)
	{
		Transform library = GameObject.Find(editor).transform.FindChild("Library");
		// Only Card 1 to Card 9 are checked, the cards in view; a card scrolled out of view fails
		// the test.
		for (int i = 1; i <= 9; i++)
		{
			if (library.FindChild("Card " + i).GetComponent<Card>().cardID == id) return editor + "/Library/Card " + i;
		}
		Assert.Fail("card " + id + " is not in view");
		return null;
	}

	// Drags card ID from the library onto the deck TIMES times; gives back what the last drag printed.
	private static string ToDeck(int id, int times = 1)
	{
		// The slot is found once, so every drag takes from the same library position for as long
		// as the view does not shift.
		string slot = Slot("Deck Editor", id), printed = null;
		for (int i = 0; i < times; i++) printed = Host.Run("drag " + slot + " Deck Editor/Deck");
		// The drag's own output is kept because refusal messages such as No more copies appear in
		// it; the look after it adds the counters.
		return printed + Host.Run("look");
	}

	// The editor's library or deck list.
	private static List<Library.Entry> Entries(DraftEditorController editor, string list)
	{
		// The fields are private, so NonPublic | Instance is needed; a renamed field makes
		// GetField return null, and GetValue then throws.
		return (List<Library.Entry>)typeof(DraftEditorController).GetField(list, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
	}

	private static List<int> DeckFile(string dir, int slot)
	{
		// A deck file has two lines: the icon number, then comma-separated IDs with a trailing
		// comma that the empty filter drops, so "3,3,4," gives [3, 3, 4].
		string[] lines = File.ReadAllLines(Path.Combine(dir, "Deck_" + slot + ".txt"));
		return lines[1].Split(',').Where(id => id != "").Select(int.Parse).ToList();
	}

	[Fact]
	public void TheEditorSavesANewDeckToItsSlotAndLoadsItBack()
	{
		string dir = NewSave();
		Host.Start("--data", dir, "--scene", "Deck Manager");
		Host.Run("wait 20");
		// Deck_2 has no file in a new save, so clicking it opens the editor on an empty deck.
		Host.Run("click Deck Manager/Deck_2/Deck");
		WaitFor("Deck Editor");
		// The starter collection: three copies each of ten cards.
		Assert.Equal(30, Library.Copy().Sum(e => e.Amount));
		// The tenth card, 9, is out of view.
		foreach (int id in new[] { 3, 4, 6, 7, 8, 11, 17, 27, 32 }) ToDeck(id, 3);
		// The deck icon click turns the icon to 1, which the save then writes as the file's first
		// line.
		Host.Run("click Deck Editor/Deck Icon");
		Host.Run("click Deck Editor/Map");
		WaitFor("Deck Manager");

		Assert.Equal("1", File.ReadAllLines(Path.Combine(dir, "Deck_2.txt"))[0]);
		// Nine cards at three copies each give 27 IDs, two above the minimum of 25.
		Assert.Equal(27, DeckFile(dir, 2).Count);
		Assert.Equal(3, DeckFile(dir, 2).Count(id => id == 17));
		string look = Host.Run("look");
		Assert.Contains("frame Deck Manager/Deck_2/Deck: 0", look);
		Assert.Contains("frame Deck Manager/Deck_2/Deck/Icon: 1", look);

		Host.Run("click Deck Manager/Deck_2/Deck");
		WaitFor("Deck Editor");
		look = Host.Run("look");
		// 27/25+ shows the deck's count against the minimum.
		Assert.Contains("text Deck Editor/Card Number: 27/25+", look);
		Assert.Contains("frame Deck Editor/Deck Icon: 1", look);
		// The loaded copies are taken out of the library.
		DraftEditorController editor = GameObject.Find("Deck Editor").GetComponent<DraftEditorController>();
		Assert.Equal(27, Entries(editor, "deck").Sum(e => e.Amount));
		// Loading takes the deck's 27 copies out of the library view, leaving one entry with the
		// three copies of card 9.
		Assert.Equal(new[] { 3 }, Entries(editor, "library").Where(e => e.Amount > 0).Select(e => e.Amount));
	}

	[Fact]
	public void ADeckDraggedOntoAnEmptySlotIsCopiedOrMoved()
	{
		string dir = NewSave();
		// Deck_1 holds icon 5 and three cards.
		File.WriteAllText(Path.Combine(dir, "Deck_1.txt"), "5\n3,3,4,\n");
		Host.Start("--data", dir, "--scene", "Deck Manager");
		Host.Run("wait 20");

		// Dropping on an empty slot asks first; Button 2 copies and keeps the source file.
		Host.Run("drag Deck Manager/Deck_1/Deck Deck Manager/Deck_2/Deck");
		Assert.Contains("text Deck Manager/Popup/Button 2/Text: Copy", Host.Run("look"));
		Host.Run("click Deck Manager/Popup/Button 2");
		Assert.Equal("5\n3,3,4,\n", File.ReadAllText(Path.Combine(dir, "Deck_2.txt")));
		Assert.True(File.Exists(Path.Combine(dir, "Deck_1.txt")));

		Host.Run("drag Deck Manager/Deck_2/Deck Deck Manager/Deck_3/Deck");
		// Button 1 moves: the source file is deleted, and the target gets the same text.
		Host.Run("click Deck Manager/Popup/Button 1");
		Assert.False(File.Exists(Path.Combine(dir, "Deck_2.txt")));
		Assert.Equal("5\n3,3,4,\n", File.ReadAllText(Path.Combine(dir, "Deck_3.txt")));
		string look = Host.Run("look");
		// Frame 1 marks an empty slot, as Deck_2 in Deck Select also shows below; the moved deck
		// keeps icon 5 from its file.
		Assert.Contains("frame Deck Manager/Deck_2/Deck: 1", look);
		Assert.Contains("frame Deck Manager/Deck_3/Deck/Icon: 5", look);
	}

	[Fact]
	public void ADeckDraggedOntoAFilledSlotOverwritesItOnlyWhenAnswered()
	{
		string dir = NewSave();
		File.WriteAllText(Path.Combine(dir, "Deck_1.txt"), "5\n3,3,4,\n");
		File.WriteAllText(Path.Combine(dir, "Deck_2.txt"), "1\n7,\n");
		Host.Start("--data", dir, "--scene", "Deck Manager");
		Host.Run("wait 20");

		Host.Run("drag Deck Manager/Deck_1/Deck Deck Manager/Deck_2/Deck");
		// Escape does not leave the screen under the open question.
		Host.Run("key Escape");
		Host.Run("wait 30");
		Assert.Contains("text Deck Manager/Popup/Text: Overwrite this deck?", Host.Run("look"));
		// Button 1 overwrites, so Deck_1 moves into Deck_2 and the old one-card deck is gone.
		Host.Run("click Deck Manager/Popup/Button 1");
		Assert.False(File.Exists(Path.Combine(dir, "Deck_1.txt")));
		Assert.Equal("5\n3,3,4,\n", File.ReadAllText(Path.Combine(dir, "Deck_2.txt")));
	}

	[Fact]
	public void TheEditorKeepsTheCopyLimitsOneLegendaryAndTheMinimum()
	{
		// Commons 3, 4, 7, 8, 11; uncommon 100; legendaries 20 and 45.
		string dir = NewSave("3: 6\n4: 6\n7: 6\n8: 6\n11: 6\n100: 4\n20: 1\n45: 1\n");
		// Opening the editor directly needs ActiveDeck set to name the slot it saves to.
		DeckEditorController.ActiveDeck = "Deck_1";
		Host.Start("--data", dir, "--scene", "Deck Editor");
		Host.Run("wait 20");

		// Six copies are owned but the sixth drag is refused; the saved deck later holds five.
		Assert.Contains("No more copies", ToDeck(3, 6));
		Host.Run("wait 80");
		// The uncommon stops at three of its four copies.
		Assert.Contains("No more copies", ToDeck(100, 4));
		Host.Run("wait 80");
		ToDeck(20);
		string look = ToDeck(45);
		// The second legendary is refused, so the count is 5 + 3 + 1 = 9.
		Assert.Contains("only one legendary", look);
		Assert.Contains("Card Number: 9/25+", look);

		Host.Run("click Deck Editor/Map");
		// Leaving with 9 cards is refused, and the editor stays open.
		Assert.Contains("at least 25 cards", Host.Run("look"));
		Assert.Equal("Deck Editor", Application.loadedLevelName);

		// Five each of 4, 7 and 8 plus one 11 add 16 for 25, the minimum, so leaving is allowed.
		foreach (int id in new[] { 4, 7, 8 }) ToDeck(id, 5);
		ToDeck(11);
		Host.Run("click Deck Editor/Map");
		WaitFor("Deck Manager");
		List<int> deck = DeckFile(dir, 1);
		Assert.Equal(25, deck.Count);
		Assert.Equal(5, deck.Count(id => id == 3));
		Assert.Equal(3, deck.Count(id => id == 100));
		// Only card 20, the first legendary dragged, is saved.
		Assert.Equal(new[] { 20 }, deck.Where(id => id == 20 || id == 45));
	}

	[Fact]
	public void TheDraftPoolHoldsSixtyCommonsTwentyFiveUncommonsAndFiveRares()
	{
		Host.Start("--data", NewSave(), "--scene", "Draft Editor");
		DraftEditorController editor = GameObject.Find("Draft Editor").GetComponent<DraftEditorController>();
		CardData data = GameObject.Find("Draft Editor").GetComponentInChildren<CardData>();
		List<Library.Entry> pool = Entries(editor, "library");
		int[] split = new int[4];
		// Each entry's Amount is added under its rarity index; indices 0 and 1 take the commons
		// and uncommons, and the rares share 2 and 3.
		foreach (Library.Entry entry in pool) split[(int)data.cards[entry.ID].rarity] += entry.Amount;
		Assert.Equal(new[] { 60, 25 }, split.Take(2));
		Assert.Equal(5, split[2] + split[3]);
		// The player's own collection is untouched.
		Assert.Equal(30, Library.Copy().Sum(e => e.Amount));
	}

	[Fact]
	public void ADraftMatchLeavesNoStoryValuesBehind()
	{
		// What the last story battle left.
		GameUpdate.LoseConversation = "BookwormLose";
		// These values are set as a finished story battle leaves them, so starting from the draft
		// can be shown to clear each of them.
		DeckSelectController.LocationScene = "HunkBump";
		GameUpdate.P1Rounds = 2;
		BoosterController.Booster = EBooster.Mystery;
		Host.Start("--data", NewSave(), "--scene", "Draft Editor");
		Host.Run("wait 20");
		DraftEditorController editor = GameObject.Find("Draft Editor").GetComponent<DraftEditorController>();
		List<Library.Entry> pool = Entries(editor, "library");
		List<Library.Entry> deck = Entries(editor, "deck");
		// Twenty-five pool entries move one copy each into the private deck list, the count that
		// PlayerDeck then carries into the match.
		foreach (Library.Entry entry in pool.Take(25))
		{
			deck.Add(new Library.Entry(entry.ID, 1));
			entry.Amount--;
		}

		Host.Run("click Draft Editor/Map");
		WaitFor("Match");
		Assert.True(GameUpdate.Draft);
		Assert.Equal(0, GameUpdate.P1Rounds);
		Assert.Null(BoosterController.Booster);
		// PlayerDeck is the comma list of the drafted IDs, 25 of them with the trailing empty one
		// dropped.
		Assert.Equal(25, GameUpdate.PlayerDeck.Split(',').Count(id => id != ""));

		// Giving up (after the coin toss) counts as a loss: back to a new draft, with no conversation to play.
		Host.Run("wait 150");
		Host.Run("click Match/ExitButton");
		Host.Run("wait 30");
		Host.Run("click Match/ExitBox/YesButton");
		WaitFor("Draft Editor");
		// AutoConversation is read as a static property; null means no win or lose conversation
		// waits for the next location.
		Assert.Null(typeof(Room).GetProperty("AutoConversation").GetValue(null));
	}

	[Fact]
	public void TheBoosterAddsItsPrizeToTheLibraryAndPaysTheBid()
	{
		string dir = NewSave();
		// Reward mode with the HealthyWeapon booster, a reward of 2 and a bid of 5, so the starter
		// collection of 30 grows to 32.
		BoosterController.Mode = BoosterController.EMode.Reward;
		BoosterController.Booster = EBooster.HealthyWeapon;
		BoosterController.Bid = 5;
		BoosterController.Reward = 2;
		DeckSelectController.LocationScene = "Deck Manager";
		Host.Start("--data", dir, "--scene", "Booster");

		CardData data = GameObject.Find("Booster").GetComponentInChildren<CardData>();
		// Entries other than the ten starter IDs are taken as the prize.
		List<Library.Entry> prize = Library.Copy().Where(e => e.ID != 3 && e.ID != 4 && e.ID != 6 && e.ID != 7 && e.ID != 8 && e.ID != 9 && e.ID != 11 && e.ID != 17 && e.ID != 27 && e.ID != 32).ToList();
		Assert.Equal(32, Library.Copy().Sum(e => e.Amount));
		Assert.All(prize, e => Assert.StartsWith("Healthy Weapon", data.cards[e.ID].gameSeries));
		Assert.Equal(5, Profile.Variables["Gold"]);
		Assert.Contains("+5 Gold", Host.Run("look"));
		// Both are saved at once.
		Assert.Contains("Gold: 5", File.ReadAllText(Path.Combine(dir, "Profile.txt")));
		// Each Library.txt line is "ID: Amount", so adding the amounts shows the prize on disk
		// too.
		Assert.Equal(32, File.ReadAllLines(Path.Combine(dir, "Library.txt")).Sum(line => int.Parse(line.Split(':')[1])));

		Host.Run("wait 20");
		Host.Run("click Booster");
		// The booster returns to Deck Manager because LocationScene names it.
		WaitFor("Deck Manager");
	}

	[Fact]
	public void LegendaryGivesTheLegendaryCardOfThatIndexInTableOrder()
	{
		BoosterController.Mode = BoosterController.EMode.Legendary;
		// Card is an index among the legendaries in table order, not a card ID: the expected ID is
		// the fifth legendary found scanning data.cards from 0.
		BoosterController.Card = 4;
		Host.Start("--data", NewSave(), "--scene", "Booster");
		CardData data = GameObject.Find("Booster").GetComponentInChildren<CardData>();
		int id = Enumerable.Range(0, data.cards.Length).Where(i => data.cards[i].rarity == CardData.CardRarity.legendary).ElementAt(4);
		Assert.Contains(Library.Copy(), e => e.ID == id && e.Amount == 1);
		// The 30 starter copies plus the one legendary.
		Assert.Equal(31, Library.Copy().Sum(e => e.Amount));
	}

	[Fact]
	public void AWonChallengePaysItsPrizeAndPlaysTheWinConversation()
	{
		string dir = NewSave();
		File.WriteAllText(Path.Combine(dir, "Quests.txt"), "MultifariousMammalIntro: 100\n");
		// Icon 2 with the 27 starter cards, nine kinds at three copies each.
		File.WriteAllText(Path.Combine(dir, "Deck_1.txt"), "2\n3,3,3,4,4,4,6,6,6,7,7,7,8,8,8,9,9,9,11,11,11,17,17,17,27,27,27,\n");
		Room.AutoConversation = null;
		Host.Start("--data", dir, "--scene", "HunkBump");
		Host.Run("click Location/Character Icon 2/Character Icon");
		Host.Run("click Location/Character Icon 2/Function Icon 2");
		Host.Run("wait 40");
		Host.Run("click Conversation/Yes");
		Host.Run("wait 40");
		Host.Run("click Conversation/Box");
		WaitFor("Deck Select");
		string look = Host.Run("look");
		Assert.Contains("frame Deck Select/Deck_1/Deck/Icon: 2", look);
		Assert.Contains("frame Deck Select/Deck_2/Deck: 1", look);
		// An empty slot is refused with a message, and Deck Select stays open.
		Assert.Contains("This deck slot is empty.", Host.Run("click Deck Select/Deck_2/Deck") + Host.Run("look"));

		Host.Run("click Deck Select/Deck_1/Deck");
		WaitFor("Match");
		Assert.Equal("MultifariousMammalBattle", GameUpdate.BattleID);
		List<Library.Entry> before = Library.Copy();
		// winGame is private and is called with 0, so the match ends at once without any play.
		typeof(GameUpdate).GetMethod("winGame", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(GameObject.Find("Match").GetComponent<GameUpdate>(), new object[] { 0 });
		WaitFor("Booster");
		CardData data = GameObject.Find("Booster").GetComponentInChildren<CardData>();
		// The reward is two cards of the Princess Remedy booster, and the bid of 5 is paid.
		List<int> prize = Library.Copy().SelectMany(e => Enumerable.Repeat(e.ID, e.Amount - before.Where(b => b.ID == e.ID).Sum(b => b.Amount))).ToList();
		Assert.Equal(2, prize.Count);
		Assert.All(prize, id => Assert.Equal("Princess Remedy", data.cards[id].gameSeries));
		Assert.Equal(5, Profile.Variables["Gold"]);

		Host.Run("click Booster");
		WaitFor("HunkBump");
		Assert.Contains("text Conversation/Text: MultifariousMammal win0", Host.Run("look"));
		// The win is saved once its lines are confirmed.
		for (int i = 0; i < 20 && Room.IsInConversation; i++) { Host.Run("key Escape"); Host.Run("wait 40"); }
		// The win is recorded in Quests.txt as a Result value of 2.
		Assert.Contains("ResultMultifariousMammal: 2", File.ReadAllText(Path.Combine(dir, "Quests.txt")));
	}

	[Theory]
	[InlineData("Mall", "BookwormWin", "", "text Booster/Card 1: Card 186 ")]
	[InlineData("School2", "SmallBossWin", "LegendarySchool: 4\n", "text Booster/Card 1: Card 20 ")]
	[InlineData("TheBigChest2", "MysteriousLadyWin", "", "text Booster/Text: The End|Thank you for playing!")]
	[InlineData("TheCave", "SmugFalconerWin", "", "text Booster/Card 1: Card 188 ")]
	public void SingleLegendaryAndCreditsReturnToTheSameScene(string scene, string conversation, string quests, string shown)
	{
		string dir = NewSave();
		File.WriteAllText(Path.Combine(dir, "Quests.txt"), quests);
		// The scene opens straight into its win conversation; the School2 row also seeds a
		// legendary quest value.
		Room.AutoConversation = conversation;
		Host.Start("--data", dir, "--scene", scene);
		// Each line is confirmed; the last one leaves for the Booster.
		for (int i = 0; i < 40 && Application.loadedLevelName == scene; i++)
		{
			Host.Run("wait 20");
			Host.Run("key Escape");
		}
		WaitFor("Booster");
		// Each row expects its first booster card or, for TheBigChest2, the credits text.
		Assert.Contains(shown, Host.Run("look"));
		// The win is saved before the prize, where a player may quit.
		Assert.Matches(@"Result\w+: 2", File.ReadAllText(Path.Combine(dir, "Quests.txt")));
		Host.Run("click Booster");
		// Clicking the booster returns to the scene the test started in.
		WaitFor(scene);
	}
}
