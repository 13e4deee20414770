/*
 * Picks GreenCrystal's dialogue for one visit from three modes. These are a one-time five-line
 * introduction, a four-step cycle when GreenCrystalLocation is 1, and otherwise a 128-step idle
 * cycle. The two cycles keep separate counters, GreenCrystalIdleb and GreenCrystalIdle, so
 * progress in one does not move the other. Most idle steps use one line whose key is the counter
 * appended to GreenCrystal_idle. Listed counters pass extra Set arguments, two pick a variant by
 * Quest["Date"], and counter 127 runs a four-line sequence.
 */
using System.Collections;

public class GreenCrystalIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		// The intro is skipped whenever GreenCrystalLocation is 1, even if it was never seen,
		// because control then falls to the location branch.
		if (Quest["GreenCrystalIntro"] == 0 && Quest["GreenCrystalLocation"] != 1) {
			Set ("GreenCrystal_intro0", PlayerAction.Ok, "GreenCrystal");
			yield return null;
			
			Set ("GreenCrystal_intro1", PlayerAction.Ok, "GreenCrystal");
			yield return null;
			
			Set ("GreenCrystal_intro2", PlayerAction.Ok, "GreenCrystal");
			yield return null;
			
			Set ("GreenCrystal_intro3", PlayerAction.Ok, "GreenCrystal");
			yield return null;
			
			Set ("GreenCrystal_intro4", PlayerAction.Ok, "GreenCrystal");
			yield return null;
			
			// This is set only after the fifth line, so an intro cut short replays from intro0.
			// The intro advances neither idle counter.
			Quest["GreenCrystalIntro"] = 100;
		} else if (Quest["GreenCrystalLocation"] == 1) {
			// ResultGreenCrystal at Unavailable selects idleb lines, and anything else selects
			// idlec. Both read and advance GreenCrystalIdleb, so switching keeps the position:
			// idleb2 is followed by idlec3.
			if (Quest["ResultGreenCrystal"] == (int)EResult.Unavailable) {
				Set ("GreenCrystal_idleb" + Quest["GreenCrystalIdleb"], PlayerAction.Ok, "GreenCrystal");
				yield return null;
				
				++Quest["GreenCrystalIdleb"];
				// Wraps after 3, keeping keys 0 to 3.
				if (Quest["GreenCrystalIdleb"] == 4) {
					Quest["GreenCrystalIdleb"] = 0;
				}
			} else {
				Set ("GreenCrystal_idlec" + Quest["GreenCrystalIdleb"], PlayerAction.Ok, "GreenCrystal");
				yield return null;
				
				++Quest["GreenCrystalIdleb"];
				if (Quest["GreenCrystalIdleb"] == 4) {
					Quest["GreenCrystalIdleb"] = 0;
				}
			}
		} else{
			// Counter 127 is the last step of the cycle and runs four lines; the first two pass
			// identical extra arguments, and the third uses the short form.
			if (Quest["GreenCrystalIdle"] == 127) {
				Set ("GreenCrystal_idle127", PlayerAction.Ok, "GreenCrystal", 1, 100, TextAction.Clear, 3);
				yield return null;
				
				Set("GreenCrystal_idle127x", PlayerAction.Ok, "GreenCrystal", 1, 100, TextAction.Clear, 3);
				yield return null;
				
				Set("GreenCrystal_idle127x2", PlayerAction.Ok, "GreenCrystal");
				yield return null;
				
				// The closing line uses 0 instead of 1 in the first extra slot and has its own
				// trailing value.
				Set("GreenCrystal_idle127x3", PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 45);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 8 ||
			           Quest["GreenCrystalIdle"] == 30 ||
			           Quest["GreenCrystalIdle"] == 46 ||
			           Quest["GreenCrystalIdle"] == 60 ||
			           Quest["GreenCrystalIdle"] == 80 ||
			           Quest["GreenCrystalIdle"] == 99 ||
			           Quest["GreenCrystalIdle"] == 110) {
				// Counters 8, 30, 46, 60, 80, 99 and 110 share one call with a single extra
				// argument of 1. The neighbouring cases instead pass 0, 100, TextAction.Clear and
				// a per-line value.
				Set ("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 1);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 2) {
				// From here each listed counter has its own call that differs only in the last
				// argument. Changing one line's value means editing its branch, and any counter
				// not listed falls to the short call at the end.
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 26);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 11) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 2);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 12) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 1);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 13) {
				// Counter 13 does not append the counter to its key. It chooses idle13b when Date
				// is 3 or 20 and idle13a for any other Date, and both use the same trailing value.
				if (Quest["Date"] == 3 || Quest["Date"] == 20) {
					Set("GreenCrystal_idle13b", PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 54);
					yield return null;
				} else {
					Set("GreenCrystal_idle13a", PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 54);
					yield return null;
				}
			} else if (Quest["GreenCrystalIdle"] == 16) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 0);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 18) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 44);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 22) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 5);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 29) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 8);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 32) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 20);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 33) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 31);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 36) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 11);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 37) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 18);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 40) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 6);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 43) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 22);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 44) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 7);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 47) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 35);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 49) {
				// Counter 49 works like 13: Date 5 or 21 selects idle49b, and any other Date
				// selects idle49a.
				if (Quest["Date"] == 5 || Quest["Date"] == 21) {
					Set("GreenCrystal_idle49b", PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 53);
					yield return null;
				} else {
					Set("GreenCrystal_idle49a", PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 53);
					yield return null;
				}
			} else if (Quest["GreenCrystalIdle"] == 51) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 9);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 52) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 29);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 55) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 17);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 57) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 32);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 59) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 34);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 62) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 21);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 63) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 27);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 66) {
				// Several counters share a trailing value, each in its own branch: 9 for 51, 66
				// and 93; 6 for 40, 92 and 107.
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 9);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 70) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 14);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 73) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 15);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 76) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 2);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 79) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 24);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 83) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 4);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 86) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 13);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 92) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 6);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 93) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 9);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 94) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 45);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 97) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 10);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 103) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 26);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 107) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 6);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 109) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 23);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 116) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 19);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 120) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 12);
				yield return null;
			} else if (Quest["GreenCrystalIdle"] == 124) {
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal", 0, 100, TextAction.Clear, 25);
				yield return null;
			} else {
				// Every counter from 0 to 126 not matched above lands here; counter 0 gives
				// GreenCrystal_idle0 with only the three basic arguments.
				Set("GreenCrystal_idle" + Quest["GreenCrystalIdle"], PlayerAction.Ok, "GreenCrystal");
				yield return null;
			}
			
			++Quest["GreenCrystalIdle"];
			if (Quest["GreenCrystalIdle"] == 128) {
				Quest["GreenCrystalIdle"] = 0;
			}
		}
	}
}
