/*
 * Chooses one idle exchange with ExcitableStudent from the saved ResultExcitableStudent value and
 * a single shared counter, Quest["ExcitableStudentIdle"]. Each Set call is followed by yield
 * return null, which suspends the coroutine, so a branch's lines run one per step in order. The
 * lose and default branches cycle the counter through 0 to 3, and both win branches cycle it
 * through 0 to 15. The counter is advanced only after the last yield, so a conversation that is
 * not run to its end leaves it unchanged.
 */
using System.Collections;

public class ExcitableStudentIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		// The key is the prefix plus the counter, so counter 2 sets ExcitableStudent_idleb2.
		if (Quest["ResultExcitableStudent"] == (int)EResult.Lose) {
			Set ("ExcitableStudent_idleb" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent");
			yield return null;
			
			++Quest["ExcitableStudentIdle"];
			// Wraps after idleb3: counter 3 becomes 4 and is reset to 0.
			if (Quest["ExcitableStudentIdle"] == 4) {
				Quest["ExcitableStudentIdle"] = 0;
			}
		} else if (Quest["ResultExcitableStudent"] == (int)EResult.Win) {
			// After a win, CardGods at 3 or more selects the idlee set and anything lower selects
			// the idlec set, both on the same 16-step counter.
			if (Quest["CardGods"] >= 3) {
				// Counters 1, 2, 5, 8, 9, 10, 12 and 13 use the extended Set call with a trailing
				// value that differs per line; every other counter uses the short form in the
				// final else.
				if (Quest["ExcitableStudentIdle"] == 1) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 1);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 2) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 2);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 5) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 16);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 8) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 21);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 9) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 22);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 10) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 35);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 12) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 2);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 13) {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 22);
					yield return null;
				} else {
					Set ("ExcitableStudent_idlee" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent");
					yield return null;
				}
				
				++Quest["ExcitableStudentIdle"];
				if (Quest["ExcitableStudentIdle"] == 16) {
					Quest["ExcitableStudentIdle"] = 0;
				}
			} else {
				// While UnlockMall is 0, counters 3 and 10 get an idled line plus a Loafer reply
				// instead of idlec. Once UnlockMall is nonzero, counter 3 falls to the idlec3
				// branch below and counter 10 falls to the plain else.
				if (Quest["UnlockMall"] == 0 && Quest["ExcitableStudentIdle"] == 3) {
					Set ("ExcitableStudent_idled3", PlayerAction.Ok, "ExcitableStudent");
					yield return null;
					
					Set ("ExcitableStudent_idled3x", PlayerAction.Ok, "Loafer");
					yield return null;
				} else if (Quest["UnlockMall"] == 0 && Quest["ExcitableStudentIdle"] == 10) {
					Set ("ExcitableStudent_idled10", PlayerAction.Ok, "ExcitableStudent");
					yield return null;
					
					Set ("ExcitableStudent_idled10x", PlayerAction.Ok, "Loafer");
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 3) {
					Set ("ExcitableStudent_idlec" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 2);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 4) {
					Set ("ExcitableStudent_idlec" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 2);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 12) {
					Set ("ExcitableStudent_idlec" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent", 0, 100, TextAction.Clear, 22);
					yield return null;
				} else if (Quest["ExcitableStudentIdle"] == 15) {
					// At counter 15, ExcitableStudentExtra equal to 100 gives the single idlec16
					// line; otherwise a three-line exchange with Fishbun runs. idlec16 is reached
					// only here, because the counter is reset before it can equal 16.
					if (Quest["ExcitableStudentExtra"] == 100) {
						Set ("ExcitableStudent_idlec16", PlayerAction.Ok, "ExcitableStudent", 1);
						yield return null;
					} else {
						Set ("ExcitableStudent_idlec15", PlayerAction.Ok, "ExcitableStudent");
						yield return null;
						
						Set ("ExcitableStudent_idlec15x1", PlayerAction.Ok, "Fishbun");
						yield return null;
						
						Set ("ExcitableStudent_idlec15x2", PlayerAction.Ok, "ExcitableStudent", 1);
						yield return null;
					}
				} else {
					Set ("ExcitableStudent_idlec" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent");
					yield return null;
				}
				
				// Fishbun follow-ups run after the main line and before the increment, so counter
				// 1 gives idlec1 then idlec1x.
				if (Quest["ExcitableStudentIdle"] == 1) {
					Set ("ExcitableStudent_idlec1x", PlayerAction.Ok, "Fishbun");
					yield return null;
				}
				if (Quest["ExcitableStudentIdle"] == 8) {
					Set ("ExcitableStudent_idlec8x", PlayerAction.Ok, "Fishbun");
					yield return null;
				}
				
				// Example: counter 15 runs its exchange, becomes 16 and is reset to 0, so the next
				// visit starts at idlec0.
				++Quest["ExcitableStudentIdle"];
				if (Quest["ExcitableStudentIdle"] == 16) {
					Quest["ExcitableStudentIdle"] = 0;
				}
			}
		} else {
			// With no win or lose recorded, idlea0 to idlea3 run on a four-step cycle.
			Set ("ExcitableStudent_idlea" + Quest["ExcitableStudentIdle"], PlayerAction.Ok, "ExcitableStudent");
			yield return null;
			
			++Quest["ExcitableStudentIdle"];
			if (Quest["ExcitableStudentIdle"] == 4) {
				Quest["ExcitableStudentIdle"] = 0;
			}
		}
	}
}
