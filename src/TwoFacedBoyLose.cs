/*
 * After a lost battle, plays TwoFacedBoy's line, stores Lose so battle and idle talk switch to
 * their after-loss paths, counts the loss and saves.
 */
using UnityEngine;
using System.Collections;

public class TwoFacedBoyLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TwoFacedBoy_lose0", PlayerAction.Ok, "TwoFacedBoy");
		yield return null;
		
		Quest["ResultTwoFacedBoy"] = (int)EResult.Lose;
		Quest["LossesTwoFacedBoy"]++;
		
		Save();
	}
}
