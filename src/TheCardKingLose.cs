/*
 * Plays a TheCardKing loss scene, then records the loss, counts it, sets Final to 4 and saves. The
 * first loss, while ResultTheCardKing is still Unavailable, gets a five-line scene that includes a
 * MysteriousLady line. Every later loss gets two lines.
 */
using UnityEngine;
using System.Collections;

public class TheCardKingLose : Conversation
{	
	public override IEnumerator Proceed()
	{
		if (Quest["ResultTheCardKing"] == (int)EResult.Unavailable)
		{
			Set ("TheCardKing_losefirst0", PlayerAction.Ok, "TheCardKing");
			yield return null;

			Set ("TheCardKing_losefirst1", PlayerAction.Ok, "TheCardKing");
			yield return null;

			Set ("TheCardKing_losefirst2", PlayerAction.Ok, "TheCardKing");
			yield return null;
	
			Set ("TheCardKing_losefirst3", PlayerAction.Ok, "MysteriousLady");
			yield return null;
	
			Set ("TheCardKing_losefirst4", PlayerAction.Ok, "TheCardKing");
			yield return null;
		}
		else
		{
			Set ("TheCardKing_losesecond0", PlayerAction.Ok, "TheCardKing");
			yield return null;

			Set ("TheCardKing_losesecond1", PlayerAction.Ok, "TheCardKing");
			yield return null;
		}

		Quest["ResultTheCardKing"] = (int)EResult.Lose;
		Quest["LossesTheCardKing"] ++;

		Quest["Final"] = 4;

		Save();
	}
}
