/*
 * After a lost battle, plays FrogFan's line, stores the result as Lose, counts the loss and saves.
 */
using UnityEngine;
using System.Collections;

public class FrogFanLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("FrogFan_lose0", PlayerAction.Ok, "FrogFan");
		yield return null;
		
		Quest["ResultFrogFan"] = (int)EResult.Lose;
		Quest["LossesFrogFan"]++;
		
		Save();
	}
}
