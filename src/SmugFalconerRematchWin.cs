/*
 * After a won rematch, plays one SmugFalconer line and changes no quest state.
 */
using UnityEngine;
using System.Collections;

public class SmugFalconerRematchWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmugFalconer_rematchwin0", PlayerAction.Ok, "SmugFalconer");
		yield return null;
	}
}
