using System.Collections;

/// <summary>
/// Records the win and ends the SkatePark intermission, so Little Dude leaves the park.
/// </summary>
public class LittleDudeSkateParkWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_skateparkwin0", PlayerAction.Ok, "LittleDude");
		yield return null;
		Quest["ResultLittleDude2"] = (int)EResult.Win;
		// He battles here before the intermission starts too; a win then must not skip it.
		if (Quest["IntermissionSkatePark"] > 0)
		{
			Quest["IntermissionSkatePark"] = 100;
		}
		Save();
	}
}
