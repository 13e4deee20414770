/*
 * Plays the long scene after TheCardKing is beaten, then records the win, moves Final to 5,
 * rebuilds the icons in slots 0 and 1 and saves. The lines alternate among TheCardKing,
 * MysteriousLady and Self. Only the win23 line varies, depending on the tournament placing.
 */
using UnityEngine;
using System.Collections;

public class TheCardKingWin : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("TheCardKing_win0", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win1", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win2", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win3", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	
		Set ("TheCardKing_win4", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	
		Set ("TheCardKing_win5", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win6", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	
		Set ("TheCardKing_win7", PlayerAction.Ok, "MysteriousLady");
		yield return null;

		Set ("TheCardKing_win8", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win9", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win10", PlayerAction.Ok, "TheCardKing");
		yield return null;
		
		Set ("TheCardKing_win11", PlayerAction.Ok, "MysteriousLady");
		yield return null;

		Set ("TheCardKing_win12", PlayerAction.Ok, "MysteriousLady");
		yield return null;

		Set ("TheCardKing_win13", PlayerAction.Ok, "Self");
		yield return null;

		Set ("TheCardKing_win14", PlayerAction.Ok, "TheCardKing");
		yield return null;
	
		Set ("TheCardKing_win15", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	
		Set ("TheCardKing_win16", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	
		Set ("TheCardKing_win17", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	
		Set ("TheCardKing_win18", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win19", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win20", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win21", PlayerAction.Ok, "MysteriousLady");
		yield return null;

		Set ("TheCardKing_win22", PlayerAction.Ok, "TheCardKing");
		// A TournamentPlacing of exactly 1 shows TheCardKing_win23a. Any other value, such as 2 or
		// 0, shows TheCardKing_win23b.
		yield return null;

		//if player came in 1st place
		if(Quest["TournamentPlacing"] == 1)
		{
			Set ("TheCardKing_win23a", PlayerAction.Ok, "TheCardKing");
			yield return null;
		}
		else
		{
			Set ("TheCardKing_win23b", PlayerAction.Ok, "TheCardKing");
			yield return null;
		}

		Set ("TheCardKing_win24", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("TheCardKing_win25", PlayerAction.Ok, "MysteriousLady");
		yield return null;
	
		Set ("TheCardKing_win26", PlayerAction.Ok, "MysteriousLady");
		yield return null;

		// With the result set to Win, any later TheCardKingLose would take its two-line branch
		// instead of the first-loss scene.
		Quest["ResultTheCardKing"] = (int)EResult.Win;
		// Final 5 switches TheCardKingIdle to its b lines, and MysteriousLadyWin later moves it to
		// 6.
		Quest["Final"] = 5;

		// Slot 0 keeps TheCardKing as talk-only, so this icon offers no further battle with him.
		Room.Current.Character(0, new Room.Icon(ECharacter.TheCardKing, EAction.Talk, delegate {Room.Current.Converse("TheCardKingIdle");}));
		// Slot 1 now holds the MysteriousLady with Talk and Battle, and MysteriousLadyWin later
		// replaces this slot with null.
		Room.Current.Character(1, new Room.Icon(ECharacter.MysteriousLady, EAction.Talk, delegate {Room.Current.Converse("MysteriousLadyIdle");}, EAction.Battle,
			delegate {Room.Current.Converse("MysteriousLadyBattle");}));

		Save();
	}
}
