/*
 * Shows one Fishbun idle line per call, cycling Fishbun_idle0 to Fishbun_idle31 and then wrapping
 * to 0.
 */
using System.Collections;

public class FishbunIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set ("Fishbun_idle" + Quest["FishbunIdle"], PlayerAction.Ok, "Fishbun");
		yield return null;
		
		++Quest["FishbunIdle"];
		if (Quest["FishbunIdle"] == 32) {
			Quest["FishbunIdle"] = 0;
		}
	}
}
