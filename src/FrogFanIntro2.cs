/*
 * Plays a four-line exchange between BumptiousMiner and FrogFan, then marks FrogFanIntro2
 * Completed and saves. The flag is written only after the last line has been advanced past.
 */
using UnityEngine;
using System.Collections;

public class FrogFanIntro2 : Conversation
{
	public override IEnumerator Proceed()
	{
		// >> intro 2
		Set("FrogFan_introa0", PlayerAction.Ok, "BumptiousMiner");
		yield return null;
		
		Set("FrogFan_introa1", PlayerAction.Ok, "BumptiousMiner");
		yield return null;
		
		Set("FrogFan_introa2", PlayerAction.Ok, "FrogFan", 1);
		yield return null;
		
		Set("FrogFan_introa3", PlayerAction.Ok, "BumptiousMiner", 1);
		yield return null;
		
		Quest["FrogFanIntro2"] = (int)EQuest.Completed;
		
		Save();
	}
}
