/*
 * After a lost rematch, plays one line, counts the loss and saves, leaving ResultSmugFalconer
 * unchanged so that battle talk again offers a rematch.
 */
using UnityEngine;
using System.Collections;

public class SmugFalconerRematchLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmugFalconer_rematchlose0", PlayerAction.Ok, "SmugFalconer");
		yield return null;
	
		Quest["LossesSmugFalconer"]++;
	
		Save();
	}
}
