/*
 * After a lost rematch, plays FrogFan's line, counts the loss and saves, leaving ResultFrogFan
 * unchanged.
 */
using UnityEngine;
using System.Collections;

public class FrogFanRematchLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FrogFan_rematchlose0", PlayerAction.Ok, "FrogFan");
		yield return null;
		
		Quest["LossesFrogFan"]++;
		
		Save();
	}
}
