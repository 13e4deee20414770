using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The card match (scene "Match"): a whole match played as a player does, then the rules it rests on.
public class MatchTests
{
	private const string Deck = "7,7,7,7,7,8,8,8,8,8,3,3,3,3,3,6,6,6,6,6,9,9,9,9,9,1,1,1,1,1,";

	private static T Get<T>(object target, string field)
	{
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}

	private static void Put(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}

	private static object Call(GameUpdate game, string method, params object[] args)
	{
		return typeof(GameUpdate).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, args);
	}

	private static GameUpdate Game
	{
		get { return GameObject.Find("Match").GetComponent<GameUpdate>(); }
	}

	// A story match against BATTLE as Conversation.Battle and Deck Select set it up; the start of the first turn.
	private static GameUpdate NewMatch(bool tutorial = false, string battle = "BookwormBattle")
	{
		string dir = Path.Combine(Path.GetTempPath(), "match-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		// Battle speed 100: the game runs at twice the speed and the computer's moves are shown briefly.
		File.WriteAllText(Path.Combine(dir, "Profile.txt"), "BattleSpeed: 100\n");
		GameUpdate.PlayerDeck = tutorial ? null : Deck;
		GameUpdate.BattleID = battle;
		GameUpdate.WinConversation = "BookwormWin";
		GameUpdate.LoseConversation = "BookwormLose";
		GameUpdate.Tutorial = tutorial;
		GameUpdate.Draft = false;
		GameUpdate.Hotseat = false;
		GameUpdate.Players = 1;
		GameUpdate.P1Rounds = 0;
		GameUpdate.P2Rounds = 0;
		GameUpdate.LastWinner = -1;
		// Opened directly, as the README's command does: the host sends the match back to the Map.
		DeckSelectController.LocationScene = null;
		Host.Start("--data", dir, "--scene", "Match");
		Host.Run("wait 80");
		return Game;
	}

	// Runs frames until player PL may place a card.
	private static void WaitForPlacement(GameUpdate game, int pl)
	{
		for (int i = 0; i < 100 && !(Get<int>(game, "turnState") == 2 && Get<int>(game, "playerTurn") == pl && !Get<bool>(game, "stateDone") && game.wait < 1); i++) Host.Frames(10);
		Assert.Equal(2, Get<int>(game, "turnState"));
		Assert.Equal(pl, Get<int>(game, "playerTurn"));
	}

	private static Card[] Cards(GameUpdate game, int owner, Card.CardLocation location)
	{
		return game.cards.GetComponentsInChildren<Card>(true).Where(c => c.owner == owner && c.location == location).ToArray();
	}

	// Puts card ID of player OWNER straight into SLOT, as a drop does.
	private static Card Place(GameUpdate game, int id, int slot, int owner = 0)
	{
		Card card = Cards(game, owner, Card.CardLocation.deck).First();
		card.SetCard(id);
		card.location = Card.CardLocation.board;
		card.locationPlacement = slot;
		Get<Card[,]>(game, "boardCard")[owner, slot] = card;
		return card;
	}

	// One turn of a player who looks at the screen: answers a pending choice, then drops the hand card that
	// links best onto a free slot of the own board.
	private static string PlayTurn()
	{
		string look = Host.Run("look");
		var hand = new List<(string path, string arrows)>();
		var board0 = new Dictionary<int, string>();
		foreach (Match m in Regex.Matches(look, @"text (Cards/\S+): Card \d+ \(\S+; ?([A-Z ]*)\) player (\d) (\w+) (\d+)"))
		{
			if (m.Groups[3].Value == "0" && m.Groups[4].Value == "hand") hand.Add((m.Groups[1].Value, m.Groups[2].Value));
			if (m.Groups[3].Value == "0" && m.Groups[4].Value == "board") board0[int.Parse(m.Groups[5].Value)] = m.Groups[2].Value;
		}
		// A pending choice lights its targets (slot + 10 * player, 9 and 19 the hearts): the opponent's first.
		int[] lit = Regex.Matches(look, @"frame Match/Target(\d+): ").Select(m => int.Parse(m.Groups[1].Value)).Where(t => t < 20).ToArray();
		if (lit.Length > 0)
		{
			int t = lit.Max();
			Host.Run(t % 10 == 9 ? "click Match/Heart" + t / 10 : "click Match/Board" + t / 10 + "/Slot" + t % 10);
		}
		for (int i = 0; i < 3; i++) Host.Run("click Match/TrinityBox/TrinitySymbol" + i);
		string[] dirs = { "U", "UR", "R", "DR", "D", "DL", "L", "UL" };
		int[] dr = { -1, -1, 0, 1, 1, 1, 0, -1 }, dc = { 0, 1, 1, 1, 0, -1, -1, -1 };
		int best = -1;
		string drag = null;
		foreach (var card in hand)
		{
			for (int slot = 0; slot < 9; slot++)
			{
				if (board0.ContainsKey(slot)) continue;
				int links = 0;
				foreach (string a in card.arrows.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
				{
					int d = System.Array.IndexOf(dirs, a), r = slot / 3 + dr[d], c = slot % 3 + dc[d];
					if (r >= 0 && r < 3 && c >= 0 && c < 3 && board0.TryGetValue(r * 3 + c, out string other) && other.Split(' ').Contains(dirs[(d + 4) % 8])) links++;
				}
				if (links > best)
				{
					best = links;
					drag = "drag " + card.path + " Match/Board0/Slot" + slot;
				}
			}
		}
		if (drag != null) Host.Run(drag);
		return look;
	}

	[Fact]
	public void AWholeMatchIsPlayedToItsEnd()
	{
		NewMatch();
		int wins = Profile.Variables["Wins"], losses = Profile.Variables["Losses"];
		for (int i = 0; i < 400 && Application.loadedLevelName == "Match"; i++)
		{
			Host.Run("wait 30");
			if (Application.loadedLevelName == "Match") PlayTurn();
		}
		Assert.True(GameUpdate.P1Rounds == 2 || GameUpdate.P2Rounds == 2);
		Assert.Equal(-1, GameUpdate.LastWinner);
		if (GameUpdate.P1Rounds == 2)
		{
			Assert.Equal("Booster", Application.loadedLevelName);
			Assert.Equal(wins + 1, Profile.Variables["Wins"]);
		}
		else
		{
			Assert.Equal("Map", Application.loadedLevelName);
			Assert.Equal(losses + 1, Profile.Variables["Losses"]);
		}
	}

	[Fact]
	public void ADraftMatchIsPlayedToItsEnd()
	{
		string dir = Path.Combine(Path.GetTempPath(), "match-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "Profile.txt"), "BattleSpeed: 100\n");
		Host.Start("--data", dir, "--scene", "Draft Editor");
		DraftEditorController editor = GameObject.Find("Draft Editor").GetComponent<DraftEditorController>();
		List<Library.Entry> pool = Get<List<Library.Entry>>(editor, "library"), deck = Get<List<Library.Entry>>(editor, "deck");
		foreach (Library.Entry entry in pool.Take(25))
		{
			deck.Add(new Library.Entry(entry.ID, 1));
			entry.Amount--;
		}
		Host.Run("click Draft Editor/Map");
		Host.Run("wait 60");
		// The computer drafted its own deck from the whole table and shuffled it: no card keeps its place in the pick order.
		int drafted = GameUpdate.AiDraftDeck.Split(',').Count(id => id != "");
		Assert.InRange(drafted, 25, 40);
		Assert.Equal(drafted, Game.player[1].deckMax);
		Assert.All(Cards(Game, 1, Card.CardLocation.deck), card => Assert.True(card.locationPlacement >= 10));
		for (int i = 0; i < 600 && Application.loadedLevelName == "Match"; i++)
		{
			Host.Run("wait 30");
			if (Application.loadedLevelName == "Match") PlayTurn();
		}
		Assert.True(GameUpdate.P1Rounds == 2 || GameUpdate.P2Rounds == 2);
		Assert.Equal(GameUpdate.P1Rounds == 2 ? "Booster" : "Draft Editor", Application.loadedLevelName);
	}

	[Fact]
	public void AnAttackOnACardSetsOffTheAttackCardEffectsOnceItHasResolved()
	{
		GameUpdate game = NewMatch();
		WaitForPlacement(game, 0);
		// Card 138 gives its owner a point of defense when a card is attacked.
		Place(game, 138, 0);
		foreach (int slot in new[] { 3, 4, 5 }) Place(game, 7, slot);
		Card victim = Place(game, 9, 4, 1);
		Host.Run("wait 60");
		Host.Run("click Match/Board1/Slot4");
		Host.Run("wait 150");
		Assert.True(victim.disabled);
		Assert.Equal(3, Cards(game, 0, Card.CardLocation.grave).Length);
		Assert.Contains("text Match/ActionBox/Text: Defense", Host.Run("look"));
		Host.Run("click Match/Heart0");
		Host.Run("wait 150");
		Assert.Equal(7, game.player[0].health);
	}

	[Fact]
	public void TheTutorialRunsItsPagesToTheEnd()
	{
		GameUpdate game = NewMatch(true);
		Assert.Equal(40, game.player[1].deckMax);
		int page = 0;
		string seen = "";
		for (int i = 0; i < 300 && Application.loadedLevelName == "Match"; i++)
		{
			Host.Run("wait 30");
			if (Application.loadedLevelName != "Match") break;
			page = Get<int>(game, "tutorialState");
			// A page of text waits for a click; the lessons wait for a combo.
			if (!Get<bool>(game, "tutorialBlock")) seen += PlayTurn();
			else seen += Host.Run("look") + Host.Run("click Match/ExitButton");
		}
		// The last page was shown, and its end won the match, not the rounds.
		Assert.True(page >= 15);
		Assert.Contains("text Match/TutorialBox/Text: That's all! You'll be a pro in no time!", seen);
		Assert.Equal(0, GameUpdate.P2Rounds);
		Assert.Equal("Map", Application.loadedLevelName);
	}

	[Fact]
	public void TheExitBoxGivesUpTheMatch()
	{
		NewMatch();
		int losses = Profile.Variables["Losses"];
		Host.Run("click Match/ExitButton");
		Host.Run("wait 30");
		Host.Run("click Match/ExitBox/YesButton");
		Host.Run("wait 60");
		Assert.Equal("Map", Application.loadedLevelName);
		Assert.Equal(losses + 1, Profile.Variables["Losses"]);
	}

	[Fact]
	public void ArrowsLinkOnlyWhereTheyFaceEachOther()
	{
		GameUpdate game = NewMatch();
		Card[] deck = Cards(game, 0, Card.CardLocation.deck);
		Card a = deck[0], b = deck[1];
		a.SetCard(3);
		b.SetCard(6);
		// Card 3 points right, down and left; card 6 up, right and left. The result is the linking arrow of
		// the first card as a keypad digit.
		Assert.Equal(2, Call(game, "doesConnect", a, 1, b, 4, false));
		Assert.Equal(8, Call(game, "doesConnect", b, 4, a, 1, false));
		Assert.Equal(6, Call(game, "doesConnect", a, 3, b, 4, false));
		Assert.Equal(-1, Call(game, "doesConnect", a, 2, b, 3, false));
		// Turned half a turn, card 6 points down instead of up, but still left and right.
		b.rotated = true;
		Assert.Equal(-1, Call(game, "doesConnect", a, 1, b, 4, false));
		Assert.Equal(6, Call(game, "doesConnect", a, 3, b, 4, false));
		b.disabled = b.fullyDead = true;
		Assert.Equal(-1, Call(game, "doesConnect", a, 3, b, 4, false));
	}

	[Fact]
	public void ATextTypedOnFromNothingHidesTheTextBefore()
	{
		MeshText text = NewMatch().healthText[0];
		Assert.True(text.MeshFilter.renderer.enabled);
		text.Write("12", 0f);
		Assert.False(text.MeshFilter.renderer.enabled);
	}

	[Fact]
	public void ThreeLinkedAttackSymbolsMakeAnAttackOnTheChosenTarget()
	{
		GameUpdate game = NewMatch();
		WaitForPlacement(game, 0);
		foreach (int slot in new[] { 3, 4, 5 }) Place(game, 7, slot);
		Host.Run("wait 60");
		Assert.Equal(1, Get<int>(game, "chosenComboType"));
		Assert.Contains("text Match/ActionBox/Text: Attack", Host.Run("look"));
		Host.Run("click Match/Heart1");
		Host.Run("wait 150");
		Assert.Equal(3, game.player[1].health);
		// The combo's cards leave the board.
		Assert.Equal(3, Cards(game, 0, Card.CardLocation.grave).Length);
	}

	[Fact]
	public void ATieBetweenSymbolsIsSettledByTheTrinityChoice()
	{
		GameUpdate game = NewMatch();
		WaitForPlacement(game, 0);
		Place(game, 8, 1);
		Place(game, 7, 3);
		Place(game, 7, 4);
		Place(game, 8, 5);
		Host.Run("wait 60");
		Assert.True(Get<bool>(game, "showTrinityBox"));
		Assert.Equal(new[] { true, true, false }, Get<bool[]>(game, "trinityAllow"));
		Host.Run("click Match/TrinityBox/TrinitySymbol2");
		Assert.True(Get<bool>(game, "showTrinityBox"));
		Host.Run("click Match/TrinityBox/TrinitySymbol1");
		Host.Run("wait 150");
		// Two defense symbols: two points of defense for the player, no choice of target.
		Assert.Equal(8, game.player[0].health);
	}

	[Fact]
	public void DrawingFillsTheHandToFiveAndAnEmptyDeckHurts()
	{
		GameUpdate game = NewMatch();
		WaitForPlacement(game, 0);
		foreach (Card card in Cards(game, 0, Card.CardLocation.hand).Take(3)) card.location = Card.CardLocation.grave;
		Call(game, "FillHand", 0, false);
		Assert.Equal(5, Cards(game, 0, Card.CardLocation.hand).Length);

		foreach (Card card in Cards(game, 0, Card.CardLocation.hand).Take(3)) card.location = Card.CardLocation.grave;
		foreach (Card card in Cards(game, 0, Card.CardLocation.deck).Skip(1)) card.location = Card.CardLocation.grave;
		Put(game, "cardList", game.cards.GetComponentsInChildren<Card>(true));
		Call(game, "FillHand", 0, false);
		Assert.Equal(3, Cards(game, 0, Card.CardLocation.hand).Length);
		Host.Run("wait 60");
		Assert.Equal(4, game.player[0].health);
	}

	[Theory]
	[InlineData(0, "Your health reached 0!")]
	[InlineData(1, "You had no more|cards to play!")]
	[InlineData(2, "You could not|place a card!")]
	public void ARoundIsLostByHealthByAnEmptyHandOrByAFullBoard(int cause, string message)
	{
		GameUpdate game = NewMatch();
		WaitForPlacement(game, 0);
		if (cause == 0) game.player[0].health = 0;
		if (cause == 1) foreach (Card card in Cards(game, 0, Card.CardLocation.hand)) card.location = Card.CardLocation.grave;
		if (cause == 2) for (int slot = 0; slot < 9; slot++) Place(game, 9, slot);
		Host.Frames(2);
		Assert.Contains("text Match/WinLose/Text: " + message, Host.Run("look"));
		Assert.Equal(0, GameUpdate.P1Rounds);
		Assert.Equal(1, GameUpdate.P2Rounds);
		Assert.Equal(1, GameUpdate.LastWinner);
		// The next round reloads the scene, and the loser of the last round opens it.
		Host.Run("wait 300");
		Assert.NotSame(game, Game);
		Assert.Equal(6, Game.player[0].health);
		WaitForPlacement(Game, 0);
	}

	[Fact]
	public void APressHeldFromTheDecidingRoundDoesNotSkipThePrize()
	{
		GameUpdate game = NewMatch();
		GameUpdate.P1Rounds = 1;
		WaitForPlacement(game, 0);
		game.player[1].health = 0;
		Host.Frames(2);
		Host.Run("drag Match/Heart0 Match/Heart1");
		Assert.Equal("Booster", Application.loadedLevelName);
		Host.Run("click Booster");
		Host.Run("wait 20");
		Assert.Equal("Map", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheComputerPlacesACardOnItsTurn(bool everyCardScoresLow)
	{
		// Eerie Tycoon's computer avoids cards that hurt itself; the Bookworm's does not look.
		GameUpdate game = NewMatch(false, everyCardScoresLow ? "EerieTycoonBattle" : "BookwormBattle");
		WaitForPlacement(game, 0);
		if (everyCardScoresLow)
		{
			// Card 21 takes a point of health from its owner when placed: at 1 health no such card is chosen.
			foreach (Card card in Cards(game, 1, Card.CardLocation.hand).Concat(Cards(game, 1, Card.CardLocation.deck))) card.SetCard(21);
			game.player[1].health = 1;
		}
		Place(game, 9, 4);
		for (int i = 0; i < 100 && Get<int>(game, "playerTurn") == 0; i++) Host.Frames(1);
		int before = Cards(game, 1, Card.CardLocation.board).Length;
		for (int i = 0; i < 100 && !(Get<int>(game, "turnState") == 2 && Get<bool>(game, "stateDone")); i++) Host.Frames(1);
		Assert.Equal(1, Get<int>(game, "playerTurn"));
		Card[] board = Cards(game, 1, Card.CardLocation.board);
		Assert.Equal(before + 1, board.Length);
		Assert.All(board, card => Assert.False(card.hidden));
	}

	[Fact]
	public void ARandomTargetIsNeverTheOpponentsInvincibleCard()
	{
		GameUpdate game = NewMatch();
		Card[,] board = Get<Card[,]>(game, "boardCard");
		int slot = Enumerable.Range(0, 9).First(i => board[1, i] == null);
		// Card 154 is invincible: an attack of player 0 on a random card of the opponent's passes it over.
		Place(game, 154, slot, 1);
		Call(game, "playerAction", -1, 1, 2, 0, true, 0, 0, 1, 1);
		Assert.DoesNotContain(10 + slot, Get<int[]>(game, "randomTargets"));
	}

	[Fact]
	public void ABigQuickComboEarnsItsAchievements()
	{
		GameUpdate game = NewMatch();
		WaitForPlacement(game, 0);
		for (int slot = 0; slot < 6; slot++) Place(game, 7, slot);
		Host.Run("wait 60");
		Host.Run("click Match/Heart1");
		Host.Run("wait 150");
		Assert.Equal(0, game.player[1].health);
		Assert.Equal(1, GameUpdate.P1Rounds);
		foreach (string key in new[] { "FiveDamage", "SixCombo", "WinEightTurns", "WinFiveTurns" }) Assert.Equal(100, Profile.Variables["Achievements" + key]);
		Assert.Equal(0, Profile.Variables["AchievementsTenDamage"]);
	}
}
