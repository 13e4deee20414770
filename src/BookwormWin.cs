using UnityEngine;
using System.Collections;

/// <summary>
/// Saves the state set below before the prize; BookwormWin2 completes it.
/// </summary>
public class BookwormWin : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("Bookworm_win0", PlayerAction.Ok, "Bookworm", pLeft: 1);
		yield return null;

		Set ("Bookworm_win1", PlayerAction.Ok, "Bookworm", pLeft: 1);
		yield return null;

		Set ("Bookworm_win2", PlayerAction.Freeze, "Bookworm", pLeft: 1);
		yield return null;

		// Step 1 marks the win as begun; BookwormWin2 raises it to 100, which the achievement
		// check needs.
		Quest["CardGodBookworm"] = 1;
		Quest["ResultBookworm"] = (int)EResult.Win;

		Save();
		Single(186);
	}
}
