/*
 * Offers a battle with MultifariousMammal. On Yes it shows a Freeze line and calls Battle with the
 * MultifariousMammalWin and MultifariousMammalLose conversation names; any other answer gets a
 * refusal line.
 */
using UnityEngine;
using System.Collections;

public class MultifariousMammalBattle : Conversation {

	public override IEnumerator Proceed () {
		Set("MultifariousMammal_battle0",PlayerAction.YesNo,"MultifariousMammal",0);
		yield return null;
		if (Yes) {
			Set("MultifariousMammal_battleyes0",PlayerAction.Freeze,"MultifariousMammal",1);
			yield return null;
			// No yield follows, so Proceed ends right after this call.
			Battle("MultifariousMammalBattle",EBooster.PrincessRemedy,5,"MultifariousMammalWin","MultifariousMammalLose",2);
		}
		else {
			Set("MultifariousMammal_battleno0",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
	}
}
