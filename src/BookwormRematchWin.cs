/*
 * Shows one line after a rematch win and changes no quest values.
 */
using UnityEngine;
using System.Collections;

public class BookwormRematchWin : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("Bookworm_rematchwin0", PlayerAction.Ok, "Bookworm", pLeft: 1);
		yield return null;
	}
}
