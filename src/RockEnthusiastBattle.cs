/*
 * Offers a battle with RockEnthusiast. On Yes it shows a Freeze line and calls Battle with the
 * RockEnthusiastWin and RockEnthusiastLose conversation names, passing 10 where
 * MultifariousMammalBattle passes 5; otherwise it shows a refusal line.
 */
using UnityEngine;
using System.Collections;

public class RockEnthusiastBattle : Conversation {

	public override IEnumerator Proceed () {
		Set("RockEnthusiast_battle0",PlayerAction.YesNo,"RockEnthusiast",0);
		yield return null;
		if (Yes) {
			Set("RockEnthusiast_battleyes0",PlayerAction.Freeze,"RockEnthusiast",1);
			yield return null;
			Battle("RockEnthusiastBattle",EBooster.PrincessRemedy,10,"RockEnthusiastWin","RockEnthusiastLose",2);
		}
		else {
			Set("RockEnthusiast_battleno0",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
		}
	}
}
