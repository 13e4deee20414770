/*
 * Plays the closing scene after the MysteriousLady win, then applies rewards and calls Credits.
 * The 22 lines move between MysteriousLady, MysteriousLady2, TheCardKing and Self, and the last
 * one uses Freeze. Afterwards a board is unlocked, Final moves to 6, slot 1 is cleared and gold is
 * added.
 */
using UnityEngine;
using System.Collections;

public class MysteriousLadyWin : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("MysteriousLady_win0", PlayerAction.Ok, "MysteriousLady", pRight: 20);
		yield return null;

		Set ("MysteriousLady_win1", PlayerAction.Ok, "MysteriousLady", pRight: 20);
		yield return null;

		// From here the speaker becomes MysteriousLady2 with pLeft 0, and this first such line
		// passes TextAction.Clear.
		Set ("MysteriousLady_win2", PlayerAction.Ok, "MysteriousLady2", pLeft: 0, pRight: 60, tTextAction: TextAction.Clear);
		yield return null;

		Set ("MysteriousLady_win3", PlayerAction.Ok, "MysteriousLady2", pLeft: 0, pRight: 100);
		yield return null;

		Set ("MysteriousLady_win4", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win5", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win6", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win7", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win8", PlayerAction.Ok, "Self");
		yield return null;

		Set ("MysteriousLady_win9", PlayerAction.Ok, "Self");
		yield return null;

		Set ("MysteriousLady_win10", PlayerAction.Ok, "MysteriousLady2", pLeft: 1, pRight: 100);
		yield return null;

		Set ("MysteriousLady_win11", PlayerAction.Ok, "MysteriousLady2", pLeft: 1);
		yield return null;

		Set ("MysteriousLady_win12", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win13", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win14", PlayerAction.Ok, "Self");
		yield return null;

		Set ("MysteriousLady_win15", PlayerAction.Ok, "MysteriousLady2", pLeft: 1, pRight: 100);
		yield return null;

		Set ("MysteriousLady_win16", PlayerAction.Ok, "MysteriousLady2", pLeft: 1);
		yield return null;

		Set ("MysteriousLady_win17", PlayerAction.Ok, "Self");
		yield return null;

		Set ("MysteriousLady_win18", PlayerAction.Ok, "Self");
		yield return null;

		Set ("MysteriousLady_win19", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win20", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set ("MysteriousLady_win21", PlayerAction.Freeze, "TheCardKing");
		yield return null;

		Profile.Variables ["UnlockedBoard15"] = 100;
		Quest["ResultMysteriousLady"] = (int)EResult.Win;

		// Final 6 puts TheCardKingIdle into its third, sixteen-line set.
		Quest["Final"] = 6;

		//fixes the bug of the mystery button missing in TBC:^)
		Quest["VisitedTheBigChest"] = 100;

		// Passing null replaces the slot 1 icon that TheCardKingWin set to the MysteriousLady.
		Room.Current.Character (1, null);

		Profile.Variables["Gold"] += 5000;

		// Save runs before Credits, so the gold and flags above are already set when Credits is
		// called.
		Save();
		Credits();
	}
}
