/*
 * Ends a lost battle with two MultifariousMammal lines, then records Lose in
 * ResultMultifariousMammal, adds one to LossesMultifariousMammal and saves.
 */
using UnityEngine;
using System.Collections;

public class MultifariousMammalLose : Conversation {

	public override IEnumerator Proceed () {
		Set("MultifariousMammal_lose0",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		Set("MultifariousMammal_lose1",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		Quest["ResultMultifariousMammal"] = (int)EResult.Lose;
		Quest["LossesMultifariousMammal"]++;
		Save();
	}
}
