using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and LittleDudeSkateParkWin or
/// LittleDudeSkateParkLose plays afterwards.
/// </summary>
public class LittleDudeSkateParkBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_skateparkbattle0", PlayerAction.YesNo, "LittleDude");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("LittleDude_skateparkbattleyes0", PlayerAction.Freeze, "LittleDude");
			yield return null;
			Battle("LittleDudeSkateParkBattle", EBooster.IttleVillain, 40, "LittleDudeSkateParkWin", "LittleDudeSkateParkLose", 3);
		}
	}
}
