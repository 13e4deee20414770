/*
 * Runs the date with MultifariousMammal as a coroutine. Each Set call names a text key, a player
 * action, a speaker and a number, and each yield return null suspends Proceed until whatever
 * drives it resumes it. Four yes/no questions each add one to Quest["DateQuestions"] on Yes, and
 * the running value then picks one of five verdict lines. A last yes/no writes the outcome to
 * Quest, which MultifariousMammalIdle later reads.
 */
using UnityEngine;
using System.Collections;

public class DateMultifariousMammal : Conversation {

	public override IEnumerator Proceed () {
		Set("Date_dateb0",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		Set("Date_dateb1",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		Set("Date_dateb2",PlayerAction.Ok,"MultifariousMammal",1);
		yield return null;
		Set("Date_dateb3",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		Set("Date_dateb4",PlayerAction.Ok,"MultifariousMammal",1);
		yield return null;
		// Yes and No are read only after the yield, so they hold the answer to this YesNo line.
		// They are tested in two separate ifs, so each branch runs only when its own flag is set.
		Set("Date_dateb5",PlayerAction.YesNo,"MultifariousMammal",0);
		yield return null;
		if (Yes) {
			Set("Date_dateb6yes",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			// The counter goes up only after the player has passed the reply line's yield.
			Quest["DateQuestions"]++;
		}
		if (No) {
			Set("Date_dateb6no",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
		Set("Date_dateb7",PlayerAction.YesNo,"MultifariousMammal",0);
		yield return null;
		if (Yes) {
			Set("Date_dateb8yes",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Quest["DateQuestions"]++;
		}
		if (No) {
			Set("Date_dateb8no",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
		Set("Date_dateb9",PlayerAction.YesNo,"MultifariousMammal",1);
		yield return null;
		if (Yes) {
			Set("Date_dateb10yes",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Quest["DateQuestions"]++;
		}
		if (No) {
			Set("Date_dateb10no",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
		Set("Date_dateb11",PlayerAction.YesNo,"MultifariousMammal",0);
		yield return null;
		if (Yes) {
			Set("Date_dateb12yes",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Quest["DateQuestions"]++;
		}
		if (No) {
			Set("Date_dateb12no",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
		Set("Date_dateb13",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		// The four questions add 0 to 4 to the counter. For example, Yes, No, Yes, Yes adds 3, and
		// from a starting value of 0 that selects Date_dateb17. Any value outside 0–4 matches no
		// branch and goes straight on to Date_dateb19.
		if (Quest["DateQuestions"] == 0) {
			Set("Date_dateb14",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
		else if (Quest["DateQuestions"] == 1) {
			Set("Date_dateb15",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
		else if (Quest["DateQuestions"] == 2) {
			Set("Date_dateb16",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
		}
		else if (Quest["DateQuestions"] == 3) {
			Set("Date_dateb17",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
		}
		else if (Quest["DateQuestions"] == 4) {
			Set("Date_dateb18",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
		}
		Set("Date_dateb19",PlayerAction.Ok,"MultifariousMammal",0);
		yield return null;
		Set("Date_dateb20",PlayerAction.YesNo,"MultifariousMammal",0);
		yield return null;
		if (Yes) {
			Set("Date_dateb21yes0",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("Date_dateb21yes1",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			// Date 5 is the value MultifariousMammalIdle tests before it plays its dated lines
			// once and moves Date to 21.
			Quest["Date"] = 5;
		}
		if (No) {
			Set("Date_dateb21no0",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("Date_dateb21no1",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("Date_dateb21no2",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			// Date 100 together with RejectedMultifariousMammal 1 makes MultifariousMammalIdle
			// play its rejection lines on the next talk. It then sets the flag to 100, so they
			// play only once.
			Quest["Date"] = 100;
			Quest["RejectedMultifariousMammal"] = 1;
		}
	}
}
