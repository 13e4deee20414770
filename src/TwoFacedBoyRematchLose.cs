/*
 * After a lost rematch, plays one line, counts the loss and saves, leaving ResultTwoFacedBoy
 * unchanged so a rematch is offered again.
 */
using UnityEngine;
using System.Collections;

public class TwoFacedBoyRematchLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TwoFacedBoy_rematchlose0", PlayerAction.Ok, "TwoFacedBoy", 1);
		yield return null;
		
		Quest["LossesTwoFacedBoy"]++;
		
		Save();
	}
}
