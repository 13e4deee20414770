using System.Collections;

/// <summary>
/// Plays once at School after the tournament's final has been reached (BattleStadium step 5 or
/// more); ExcitableStudentExtra 100 also switches one of his idle lines.
/// </summary>
public class ExcitableStudentExtra : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ExcitableStudent_extra0", PlayerAction.Ok, "ExcitableStudent");
		yield return null;

		Set("ExcitableStudent_extra1", PlayerAction.Ok, "ExcitableStudent", 1);
		yield return null;

		Quest["ExcitableStudentExtra"] = 100;
		Save();
	}
}
