using UnityEngine;
using System.Collections;

/// <summary>
/// No save here; the state set below is written only when BookwormWin2 saves.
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
		Quest["ResultBookworm"] = 2;

		Single(186);
	}
}
