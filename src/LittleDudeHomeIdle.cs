/*
 * Plays one LittleDude idle line per visit and picks the set from CardGods: idlec while
 * Unavailable, idled while Incomplete, and idlee for any other value.
 */
using UnityEngine;
using System.Collections;

public class LittleDudeHomeIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		if (Quest["CardGods"] == (int)EQuest.Unavailable)
		{
			// All three sets share the LittleDudeIdle counter, which wraps from 0 to 3. For
			// example, at 3 it plays LittleDude_idlec3, reaches 4 and resets to 0.
			Set("LittleDude_idlec" + Quest["LittleDudeIdle"], PlayerAction.Ok, "LittleDude");
			yield return null;
		
			Quest["LittleDudeIdle"]++;
			if (Quest["LittleDudeIdle"] == 4)
				Quest["LittleDudeIdle"] = 0;
		}
		else if (Quest["CardGods"] == (int)EQuest.Incomplete)
		{
			Set("LittleDude_idled" + Quest["LittleDudeIdle"], PlayerAction.Ok, "LittleDude");
			yield return null;
		
			Quest["LittleDudeIdle"]++;
			if (Quest["LittleDudeIdle"] == 4)
				Quest["LittleDudeIdle"] = 0;
		}
		else
		{
			Set("LittleDude_idlee" + Quest["LittleDudeIdle"], PlayerAction.Ok, "LittleDude");
			yield return null;
		
			Quest["LittleDudeIdle"]++;
			if (Quest["LittleDudeIdle"] == 4)
				Quest["LittleDudeIdle"] = 0;
		}
	}
}
