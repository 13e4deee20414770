using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and LittleDudeWin or
/// LittleDudeLose plays afterwards.
/// </summary>
public class LittleDudeBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_mallbattle0", PlayerAction.YesNo, "LittleDude");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("LittleDude_mallbattleyes0", PlayerAction.Freeze, "LittleDude");
			yield return null;
			Battle("LittleDudeBattle", EBooster.IttleHeroes, 40, "LittleDudeWin", "LittleDudeLose", 3);
		}
	}
}
