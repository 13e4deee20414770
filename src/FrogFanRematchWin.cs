/*
 * After a won rematch, plays one FrogFan line and changes no quest state.
 */
using UnityEngine;
using System.Collections;

public class FrogFanRematchWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FrogFan_rematchwin0", PlayerAction.Ok, "FrogFan");
		yield return null;
	}
}
