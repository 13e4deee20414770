/*
 * Runs FrogFan's talk option as a coroutine. The first visit plays an intro scene and installs
 * FrogFan's talk and battle icon; every later visit plays one rotating idle line. Each Set is
 * followed by a yield, so the iterator pauses until the caller advances it.
 */
using UnityEngine;
using System.Collections;

public class FrogFanIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		// intro
		if (Quest["FrogFanIntro"] == (int)EQuest.Unavailable)
		{
			Set("FrogFan_introb0", PlayerAction.Ok, "FrogFan", 1);
			yield return null;
			
			Set("FrogFan_introb1", PlayerAction.Ok, "FrogFan", 1);
			yield return null;
			
			Set("FrogFan_introb2", PlayerAction.Ok, "FrogFan", 1);
			yield return null;
			
			Set("FrogFan_introb3", PlayerAction.Ok, "FrogFan", 1);
			yield return null;
			
			Set("FrogFan_introb4", PlayerAction.Ok, "FrogFan", 1);
			yield return null;
			
			Set("FrogFan_introb5", PlayerAction.Ok, "FrogFan");
			yield return null;
			
			Set("FrogFan_introb6", PlayerAction.Ok, "FrogFan");
			yield return null;
			
			// The icon's Talk action reopens this conversation and its Battle action opens
			// FrogFanBattle; marking the intro Completed below sends later visits to the idle
			// branch.
			Room.Current.Character(2, new Room.Icon(ECharacter.FrogFan, EAction.Talk, () => Room.Current.Converse("FrogFanIdle"), EAction.Battle, () => Room.Current.Converse("FrogFanBattle"), Room.Icon.EHighlight.None));
			Quest["FrogFanIntro"] = (int)EQuest.Completed;
			Quest["Help_FrogFan"] = (int)EQuest.Completed;
			Save();
		}
		// idle
		else
		{
			// The FrogFanIdle counter runs from 0 to 15 and wraps: at 15 it plays FrogFan_idle15,
			// reaches 16 and resets to 0.
			Set("FrogFan_idle" + Quest["FrogFanIdle"], PlayerAction.Ok, "FrogFan", 1);
			yield return null;
			Quest["FrogFanIdle"]++;
			if (Quest["FrogFanIdle"] == 16)
				Quest["FrogFanIdle"] = 0;
		}
	}
}
