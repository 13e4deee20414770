using System.Collections;

/// <summary>
/// Idle talk for Little Dude in BattleStadium.
/// </summary>
public class LittleDudeBattleStadiumIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("LittleDude_stadiumidle0", PlayerAction.Ok, "LittleDude");
		yield return null;
	}
}
