/*
 * Runs the date with RockEnthusiast as a coroutine, with lines spoken by RockEnthusiast,
 * RockEnthusiast2 and Self. Each Set call names a text key, a player action, a speaker and a
 * number, and each yield return null suspends Proceed until it is resumed. The three yes/no
 * questions before the last one only pick which reply line follows and change no Quest value. Only
 * the closing question writes state: Date becomes 3 on Yes, or 100 with RejectedRockEnthusiast set
 * to 1 on No.
 */
using UnityEngine;
using System.Collections;

public class DateRockEnthusiast : Conversation {

	public override IEnumerator Proceed () {
		Set("Date_datea0",PlayerAction.Ok,"RockEnthusiast",0);
		yield return null;
		Set("Date_datea1",PlayerAction.Ok,"RockEnthusiast",1);
		yield return null;
		// Yes and No are checked only after the yield, so they reflect the answer to this YesNo
		// line. Each branch is its own if, not an else.
		Set("Date_datea2",PlayerAction.YesNo,"RockEnthusiast",1);
		yield return null;
		if (Yes) {
			Set("Date_datea3yes",PlayerAction.Ok,"RockEnthusiast",1);
			yield return null;
		}
		if (No) {
			Set("Date_datea3no",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
		}
		// Like the question before it, this only chooses a reply line.
		Set("Date_datea4",PlayerAction.YesNo,"RockEnthusiast",0);
		yield return null;
		if (Yes) {
			Set("Date_datea5yes",PlayerAction.Ok,"RockEnthusiast",1);
			yield return null;
		}
		if (No) {
			Set("Date_datea5no",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
		}
		Set("Date_datea6",PlayerAction.Ok,"RockEnthusiast",0);
		yield return null;
		Set("Date_datea7",PlayerAction.Ok,"RockEnthusiast",1);
		yield return null;
		Set("Date_datea8",PlayerAction.Ok,"RockEnthusiast",0);
		yield return null;
		Set("Date_datea9",PlayerAction.Ok,"RockEnthusiast",0);
		yield return null;
		Set("Date_datea10",PlayerAction.Ok,"RockEnthusiast",0);
		yield return null;
		Set("Date_datea11",PlayerAction.Ok,"RockEnthusiast",1);
		yield return null;
		// This is the last choice that affects nothing but the next line of dialogue.
		Set("Date_datea12",PlayerAction.YesNo,"RockEnthusiast",0);
		yield return null;
		if (Yes) {
			Set("Date_datea13yes",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
		}
		if (No) {
			Set("Date_datea13no",PlayerAction.Ok,"RockEnthusiast",1);
			yield return null;
		}
		Set("Date_datea14",PlayerAction.Ok,"RockEnthusiast",0);
		yield return null;
		// From here the speaker string alternates between RockEnthusiast, RockEnthusiast2 and
		// Self, each passed straight to Set.
		Set("Date_datea15",PlayerAction.Ok,"RockEnthusiast2",0);
		yield return null;
		Set("Date_datea16",PlayerAction.Ok,"RockEnthusiast",0);
		yield return null;
		Set("Date_datea17",PlayerAction.Ok,"RockEnthusiast2",1);
		yield return null;
		Set("Date_datea18",PlayerAction.Ok,"RockEnthusiast2",0);
		yield return null;
		Set("Date_datea19",PlayerAction.Ok,"Self",0);
		yield return null;
		Set("Date_datea20",PlayerAction.Ok,"RockEnthusiast",1);
		yield return null;
		Set("Date_datea21",PlayerAction.Ok,"RockEnthusiast2",1);
		yield return null;
		Set("Date_datea22",PlayerAction.Ok,"RockEnthusiast2",1);
		yield return null;
		Set("Date_datea23",PlayerAction.Ok,"Self",0);
		yield return null;
		Set("Date_datea24",PlayerAction.Ok,"RockEnthusiast",1);
		yield return null;
		// This question decides the outcome of the date.
		Set("Date_datea25",PlayerAction.YesNo,"RockEnthusiast",0);
		yield return null;
		if (Yes) {
			Set("Date_datea26yes0",PlayerAction.Ok,"RockEnthusiast",1);
			yield return null;
			Set("Date_datea26yes1",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
			Set("Date_datea26yes2",PlayerAction.Ok,"RockEnthusiast",1);
			yield return null;
			// Date is written after all three closing lines, so it changes only once the player
			// has moved past the last one.
			Quest["Date"] = 3;
		}
		if (No) {
			Set("Date_datea26no0",PlayerAction.Ok,"RockEnthusiast2",1);
			yield return null;
			Set("Date_datea26no1",PlayerAction.Ok,"RockEnthusiast2",1);
			yield return null;
			Set("Date_datea26no2",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
			Set("Date_datea26no3",PlayerAction.Ok,"RockEnthusiast",1);
			yield return null;
			Set("Date_datea26no4",PlayerAction.Ok,"RockEnthusiast",0);
			yield return null;
			// DateMultifariousMammal uses the same pair, Date 100 plus a rejection flag of 1, for
			// its own rejection, under its own flag name.
			Quest["Date"] = 100;
			Quest["RejectedRockEnthusiast"] = 1;
		}
	}
}
