using System.Collections;

/// <summary>
/// Records the win and ends the Mall intermission, so Little Dude leaves the Mall.
/// </summary>
public class LittleDudeWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_mallwin0", PlayerAction.Ok, "LittleDude");
		yield return null;
		Quest["ResultLittleDude"] = (int)EResult.Win;
		Quest["IntermissionMall"] = 100;
		Save();
	}
}
