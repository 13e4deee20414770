/*
 * Counts a rematch loss and saves. ResultBookworm stays unchanged, so rematches remain on offer.
 */
using UnityEngine;
using System.Collections;

public class BookwormRematchLose : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("Bookworm_rematchlose0", PlayerAction.Ok, "Bookworm", pLeft: 1);
		yield return null;

		Quest["LossesBookworm"] ++;

		Save();
	}
}
