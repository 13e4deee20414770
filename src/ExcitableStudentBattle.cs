using System.Collections;

/// <summary>
/// Offers a battle; on yes the Freeze line waits while Battle runs, and ExcitableStudentWin or
/// ExcitableStudentLose plays afterwards.
/// </summary>
public class ExcitableStudentBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ExcitableStudent_battle0", PlayerAction.YesNo, "ExcitableStudent");
		yield return null;
		// Only a yes starts the match; a no ends the talk.
		if (Yes)
		{
			Set("ExcitableStudent_battleyes0", PlayerAction.Freeze, "ExcitableStudent");
			yield return null;
			Battle("ExcitableStudentBattle", EBooster.IttleHeroes, 10, "ExcitableStudentWin", "ExcitableStudentLose", 2);
		}
	}
}
