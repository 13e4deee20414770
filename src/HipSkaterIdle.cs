/*
 * Shows one HipSkater idle line per call on a 16-step cycle, with counters 9, 10 and 15 passing
 * extra Set arguments. At 5, 10 and 15 a SmallBoss reply follows. Counter 10, for example, gives
 * idle10 with extras, then idle10x, then advances to 11.
 */
using System.Collections;

public class HipSkaterIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		if (Quest["HipSkaterIdle"] == 9) {	
			Set ("HipSkater_idle" + Quest["HipSkaterIdle"], PlayerAction.Ok, "HipSkater", 0, 100, TextAction.Clear, 2);
			yield return null;
		} else if (Quest["HipSkaterIdle"] == 10) {	
			Set ("HipSkater_idle" + Quest["HipSkaterIdle"], PlayerAction.Ok, "HipSkater", 0, 100, TextAction.Clear, 4);
			yield return null;
		} else if (Quest["HipSkaterIdle"] == 15) {	
			Set ("HipSkater_idle" + Quest["HipSkaterIdle"], PlayerAction.Ok, "HipSkater", 0, 100, TextAction.Clear, 2);
			yield return null;
		} else {	
			Set ("HipSkater_idle" + Quest["HipSkaterIdle"], PlayerAction.Ok, "HipSkater");
			yield return null;
		}
		
		if (Quest["HipSkaterIdle"] == 5) {
			Set("HipSkater_idle5x", PlayerAction.Ok, "SmallBoss", 1);
			yield return null;
		} else if (Quest["HipSkaterIdle"] == 10) {
			Set("HipSkater_idle10x", PlayerAction.Ok, "SmallBoss", 1);
			yield return null;
		} else if (Quest["HipSkaterIdle"] == 15) {
			Set("HipSkater_idle15x", PlayerAction.Ok, "SmallBoss", 1);
			yield return null;
		}
		
		++Quest["HipSkaterIdle"];
		// Wrapping after 15 keeps keys within idle0 to idle15.
		if (Quest["HipSkaterIdle"] == 16) {
			Quest["HipSkaterIdle"] = 0;
		}
	}
}
