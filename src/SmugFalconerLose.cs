/*
 * After a lost battle, plays SmugFalconer's line and stores Lose, which switches
 * SmugFalconerBattle and SmugFalconerIdle to their after-loss lines. It then counts the loss and
 * saves.
 */
using UnityEngine;
using System.Collections;

public class SmugFalconerLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmugFalconer_lose0", PlayerAction.Ok, "SmugFalconer");
		yield return null;
		
		Quest["ResultSmugFalconer"] = (int)EResult.Lose;
		Quest["LossesSmugFalconer"]++;
		
		Save();
	}
}
