/*
 * Ends a won battle by recording Win for MultifariousMammal. If RockEnthusiast's result is also
 * Win and Date is still 0, it plays a group scene with nested yes/no choices. Each path through
 * those choices sets Date and one or both rejection flags. Save runs at the end whether or not the
 * scene played.
 */
using UnityEngine;
using System.Collections;

public class MultifariousMammalWin : Conversation {

	public override IEnumerator Proceed () {
		Set("MultifariousMammal_win0",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		Set("MultifariousMammal_win1",PlayerAction.Ok,"MultifariousMammal",1);
		yield return null;
		Quest["ResultMultifariousMammal"] = (int)EResult.Win;
		// ResultMultifariousMammal was set to Win just above, so the outcome here rests on
		// RockEnthusiast's result and Date being 0.
		if (Quest["ResultRockEnthusiast"] == (int)EResult.Win && Quest["ResultMultifariousMammal"] == (int)EResult.Win && Quest["Date"] == 0) {
			Set("Date_dramab0",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("Date_dramab1",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Set("Date_dramab2",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
			Set("Date_dramab3",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("Date_dramab4",PlayerAction.Ok,"Self",0);
			yield return null;
			Set("Date_dramab5",PlayerAction.Ok,"Bouncer",1);
			yield return null;
			Set("Date_dramab6",PlayerAction.Ok,"DazzlingMan",1);
			yield return null;
			Set("Date_dramab7",PlayerAction.Ok,"DazzlingMan",0);
			yield return null;
			Set("Date_dramab8",PlayerAction.Ok,"RockEnthusiast2",0);
			yield return null;
			Set("Date_dramab9",PlayerAction.Ok,"RockEnthusiast",1);
			yield return null;
			Set("Date_dramab10",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("Date_dramab11",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
			// Yes sets Date to 2 and rejects MultifariousMammal. No leads on to a second question.
			Set("Date_dramac1",PlayerAction.YesNo,"RockEnthusiast",1);
			yield return null;
			if (Yes) {
				Set("Date_dramac6",PlayerAction.Ok,"RockEnthusiast",1);
				yield return null;
				Set("Date_dramac5",PlayerAction.Ok,"MultifariousMammal",1);
				yield return null;
				Set("Date_dramac8",PlayerAction.Ok,"RockEnthusiast",0);
				yield return null;
				Set("Date_dramac9",PlayerAction.Ok,"RockEnthusiast",1);
				yield return null;
				Quest["Date"] = 2;
				Quest["RejectedMultifariousMammal"] = 1;
			}
			if (No) {
				Set("Date_dramac4",PlayerAction.Ok,"RockEnthusiast2",1);
				yield return null;
				// Here Yes sets Date to 4 and rejects RockEnthusiast, while No sets Date to 1 and
				// rejects both.
				Set("Date_dramac2",PlayerAction.YesNo,"MultifariousMammal",0);
				yield return null;
				if (Yes) {
					Set("Date_dramac7",PlayerAction.Ok,"MultifariousMammal",1);
					yield return null;
					// The keys Date_dramac8 and Date_dramac9 are also used in the Yes branch
					// above, but with a different speaker there.
					Set("Date_dramac8",PlayerAction.Ok,"MultifariousMammal",1);
					yield return null;
					Set("Date_dramac9",PlayerAction.Ok,"MultifariousMammal",0);
					yield return null;
					Quest["Date"] = 4;
					Quest["RejectedRockEnthusiast"] = 1;
				}
				if (No) {
					Set("Date_dramac5",PlayerAction.Ok,"MultifariousMammal",1);
					yield return null;
					Set("Date_dramac12",PlayerAction.Ok,"RockEnthusiast",0);
					yield return null;
					Set("Date_dramac13",PlayerAction.Ok,"MultifariousMammal",1);
					yield return null;
					Set("Date_dramac14",PlayerAction.Ok,"RockEnthusiast",0);
					yield return null;
					Quest["Date"] = 1;
					Quest["RejectedRockEnthusiast"] = 1;
					Quest["RejectedMultifariousMammal"] = 1;
				}
			}
		}
		// This line is outside the if, so the Win result is saved even when the scene is skipped.
		Save();
	}
}
