/*
 * Plays a six-line exchange between ExcitableStudent and Fishbun, with the fourth line at tVolume
 * 9, then sets CardGods to 3 and saves. Each yield return null suspends the coroutine, so each
 * step waits until the enumerator is resumed.
 */
using UnityEngine;
using System.Collections;

public class ExcitableStudentCardGods : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("ExcitableStudent_cardgods0", PlayerAction.Ok, "ExcitableStudent");
		yield return null;

		Set ("ExcitableStudent_cardgods1", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set ("ExcitableStudent_cardgods2", PlayerAction.Ok, "ExcitableStudent");
		yield return null;
	
		Set ("ExcitableStudent_cardgods3", PlayerAction.Ok, "ExcitableStudent", tVolume: 9);
		yield return null;

		Set ("ExcitableStudent_cardgods4", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set ("ExcitableStudent_cardgods5", PlayerAction.Ok, "ExcitableStudent", pLeft: 1);
		yield return null;

		Quest["CardGods"] = 3;
		Save();
	}
}
