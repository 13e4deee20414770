/*
 * Records a Bookworm loss and saves, so the next BookwormBattle opens with the second-attempt
 * line.
 */
using UnityEngine;
using System.Collections;

public class BookwormLose : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("Bookworm_lose0", PlayerAction.Ok, "Bookworm", pLeft: 1);
		yield return null;

		Quest["ResultBookworm"] = (int)EResult.Lose;
		Quest["LossesBookworm"] ++;

		Save();
	}
}
